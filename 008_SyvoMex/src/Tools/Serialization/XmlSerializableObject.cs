using System;
using System.Text;

using System.IO;
using System.Xml.Serialization;

namespace SyvoMex.Tools.Serialization
{
    //------------------------------------------------------------------------------
    /// <summary>
    /// Serialization helper for XML element object
    /// </summary>
    [Serializable]
    public class XmlSerializableObject 
    { 
        //------------------------------------------------------------------------------
        /// <summary>
        /// Constructor of the class
        /// </summary>
        public XmlSerializableObject()
        {

        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// This is the network serialization
        /// </summary>
        public void networkSerialize()
        {

        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// This is the XML file serialization
        /// </summary>
        /// <param name="objType">Type of the element</param>
        /// <param name="filename">File where serializable</param>
        public void serializedFile(Type objType, string filename)
        {
            // Serializes this instance as objType, which must be this object's type or a base of
            // it. StreamWriter overwrites an existing file.
            XmlSerializer writer = new XmlSerializer(objType);
            using (StreamWriter file = new StreamWriter(filename))
            {
                writer.Serialize(file, this);
            }
        }


        //------------------------------------------------------------------------------
        /// <summary>
        /// Serialize an actual data
        /// </summary>
        /// <param name="objType">Class type</param>
        /// <returns>the Xml serialized string</returns>
        public String serialize(Type objType)
        {
            XmlSerializer writer = new XmlSerializer(objType);
            using (MemoryStream memoryStream = new MemoryStream())
            {
                writer.Serialize(memoryStream, this);
                // The bytes are decoded as ASCII, so any byte above 127 in the serialized XML
                // becomes "?".
                return Encoding.ASCII.GetString(memoryStream.ToArray());
            }
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// DeSerialize an actual data
        /// </summary>
        /// <param name="objType">Class type to retrieve</param>
        /// <param name="data">xml string</param>
        /// <returns>The object</returns>
        public object deserialized(Type objType, String data)
        {
            XmlSerializer writer = new XmlSerializer(objType);
            // The text is encoded as ASCII before parsing, so non-ASCII characters reach the
            // parser as "?". The caller casts the result to objType.
            using (MemoryStream memoryStream = new MemoryStream(Encoding.ASCII.GetBytes(data)))
            {
                object obj = writer.Deserialize(memoryStream);
                return (obj);
            }
        }
    }
}
