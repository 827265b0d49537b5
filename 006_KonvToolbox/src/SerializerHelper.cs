using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace KonvToolbox
{
    public static class SerializerHelper
    {
        /// <summary>
        /// The object as XML text with no declaration, ready for an nvarchar or xml column.
        /// </summary>
        public static string SaveToXmlString<T>(T data)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var text = new StringWriter())
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                serializer.Serialize(writer, data);
                writer.Flush();
                return text.ToString();
            }
        }

        /// <summary>
        /// The object read from XML text; default when the text is empty or can't be read.
        /// </summary>
        public static T LoadXmlString<T>(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return default(T);
            var serializer = new XmlSerializer(typeof(T));
            using (var reader = new StringReader(xml))
            {
                try
                {
                    return (T)serializer.Deserialize(reader);
                }
                catch (InvalidOperationException)
                {
                    return default(T);
                }
            }
        }
    }
}
