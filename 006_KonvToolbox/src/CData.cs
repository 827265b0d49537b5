using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace KonvToolbox
{
    /// <summary>
    /// A text value that XmlSerializer writes as a CDATA section, so the text keeps characters
    /// such as '&lt;' and '&amp;' unescaped. Converts to and from string both ways; a null CData
    /// converts to a null string and back.
    /// </summary>
    public class CData : IXmlSerializable
    {
        public CData()
        {
        }

        public CData(string value)
        {
            Value = value;
        }

        public string Value { get; set; }

        public static implicit operator string(CData data)
        {
            return data?.Value;
        }

        public static implicit operator CData(string value)
        {
            return value == null ? null : new CData(value);
        }

        public override string ToString()
        {
            return Value;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            if (reader.IsEmptyElement)
            {
                Value = string.Empty;
                reader.Read();
                return;
            }
            Value = reader.ReadElementContentAsString();
        }

        public void WriteXml(XmlWriter writer)
        {
            if (Value != null)
                writer.WriteCData(Value);
        }
    }
}
