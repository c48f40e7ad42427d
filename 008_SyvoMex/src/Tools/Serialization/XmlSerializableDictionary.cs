using SyvoMex.Log;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace SyvoMex.Tools.Serialization
{
    //------------------------------------------------------------------------------
    /// <summary>
    /// Serialization of a XML file method helper
    /// </summary>
    [XmlRoot("dictionary")]
    public class XmlSerializableDictionary<TKey, TValue>
        : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region IXmlSerializable Members
        public global::System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Read the XML from the file in RO
        /// </summary>
        /// <param name="reader">XML File</param>
        public void ReadXml(global::System.Xml.XmlReader reader)
        {
            try
            {
                XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
                XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

                // An empty element such as <dictionary/> yields an empty dictionary once the
                // reader has stepped past it.
                bool wasEmpty = reader.IsEmptyElement;
                reader.Read();

                if (wasEmpty)
                    return;

                // Matches the inner wrapper name written by WriteXml. A dictionary saved with no
                // entries has an empty wrapper and no item: only the holder's end tag follows.
                reader.MoveToContent();
                bool wasEmptyWrapper = reader.IsEmptyElement;
                reader.ReadStartElement("dictionnary");
                if (wasEmptyWrapper)
                {
                    reader.ReadEndElement();
                    return;
                }

                // The body runs at least once, so it expects at least one item before the closing
                // wrapper is reached.
                do
                {
                    reader.ReadStartElement("item");

                    reader.ReadStartElement("key");
                    TKey key = (TKey)keySerializer.Deserialize(reader);
                    reader.ReadEndElement();

                    reader.ReadStartElement("value");
                    TValue value = (TValue)valueSerializer.Deserialize(reader);
                    reader.ReadEndElement();

                    // Add throws on a duplicate key. Like any read error, this is logged and
                    // rethrown below.
                    this.Add(key, value);

                    reader.ReadEndElement();
                    reader.MoveToContent();
                } while (reader.Name.Equals("dictionnary") == false);

                reader.ReadEndElement();
                // Steps past the end tag of the element that holds the dictionary, so the reader
                // is left on the content that follows it.
                reader.ReadEndElement();
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown, so the caller never takes a partly filled
                // dictionary for a whole one.
                LoggerHandler.getInstance().Logger.add(new LogItem(ex));
                throw;
            }
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// Write the XML flow of the data
        /// </summary>
        /// <param name="writer">Writer to the stream</param>
        public void WriteXml(global::System.Xml.XmlWriter writer)
        {
            try
            {
                XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
                XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

                writer.WriteStartElement("dictionnary");
                // Each entry is written as item, key and value, and the key and value each go
                // through their own XmlSerializer.
                foreach (TKey key in this.Keys)
                {
                    writer.WriteStartElement("item");

                    writer.WriteStartElement("key");
                    keySerializer.Serialize(writer, key);
                    writer.WriteEndElement();

                    writer.WriteStartElement("value");
                    TValue value = this[key];
                    valueSerializer.Serialize(writer, value);
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

            }
            catch (Exception ex)
            {
                // Write errors are logged and swallowed, so the output may stop part-way through
                // an element.
                LoggerHandler.getInstance().Logger.add(new LogItem(ex));
            }

        }
        #endregion
    }
}
