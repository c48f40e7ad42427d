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
                // The serializer writes UTF-8, so the bytes are decoded as UTF-8.
                return Encoding.UTF8.GetString(memoryStream.ToArray());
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
            XmlSerializer reader = new XmlSerializer(objType);
            // The text is encoded as UTF-8 before parsing, as serialize decoded it. The caller
            // casts the result to objType.
            using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(data)))
            {
                return reader.Deserialize(memoryStream);
            }
        }
    }
}
