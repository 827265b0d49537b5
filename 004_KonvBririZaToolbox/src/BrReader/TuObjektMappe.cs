/*
 * Holds one archive object and converts its bytes between two forms. Text objects are split into
 * an editable key/value list whenever Data is assigned, and ChangeValue edits that list. Component
 * objects are parsed on demand from ObjektStream into ForrStatDataList, whose items can be changed
 * and then written back by CreateStreamData in the same layout, with the bytes after the property
 * list carried over unchanged. Reading and writing share the short-text and typed-value helpers,
 * so both directions use one format.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace KonvBririZaToolbox.BrReader
{
    /// <summary>
    /// One object of an archive. Its bytes are either "key=value" lines (DataList) or a Delphi
    /// binary component stream ("TPF0", class name, name, typed properties; ForrStatDataList).
    /// </summary>
    public class TuObjektMappe
    {
        private string _data;
        private DataList _forrStatDataList;
        /// <summary>
        /// Bytes after the component's property list; LaesKomponent sets them and CreateStreamData
        /// appends them, so they are filled only once ForrStatDataList has been read.
        /// </summary>
        private byte[] _rest;

        public ObjektTyper ObjektType { get; set; }
        public string Id { get; set; }
        public string Caption { get; set; }
        public MemoryStream ObjektStream { get; set; }

        /// <summary>
        /// The object's bytes as text; setting it fills DataList from its lines.
        /// </summary>
        public string Data
        {
            get { return _data; }
            set
            {
                _data = value;
                DataList = new List<KeyValuePair<string, string>>();
                // A null value or text starting with the component signature leaves DataList
                // empty, since such bytes are not key/value lines.
                if (value == null || value.StartsWith(DelphiStreamConstants.KomponentSignatur))
                    return;
                // Both CRLF and LF end a line and blank lines are dropped; each line splits at its
                // first '=', so "a=b=c" gives key "a" and value "b=c", and a line without '=' gets
                // an empty value.
                foreach (var line in value.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var split = line.IndexOf('=');
                    DataList.Add(split < 0
                        ? new KeyValuePair<string, string>(line, string.Empty)
                        : new KeyValuePair<string, string>(line.Substring(0, split), line.Substring(split + 1)));
                }
            }
        }

        public List<KeyValuePair<string, string>> DataList { get; private set; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// The typed properties of a component stream, read from ObjektStream on first use; null
        /// when the object holds no component.
        /// </summary>
        public DataList ForrStatDataList
        {
            // The parsed list is cached after the first successful read; a null result is not
            // cached, so each access reads ObjektStream again.
            get { return _forrStatDataList ?? (_forrStatDataList = LaesKomponent()); }
        }

        /// <summary>
        /// Sets the value of key in DataList (case-insensitive), adding the key when it is missing.
        /// </summary>
        public void ChangeValue(string key, string value)
        {
            var index = DataList.FindIndex(k => k.Key.Equals(key, StringComparison.OrdinalIgnoreCase));
            // An existing key keeps its stored spelling: with "Navn" present, ChangeValue("NAVN",
            // "x") replaces that entry as "Navn" with value "x".
            var pair = new KeyValuePair<string, string>(index < 0 ? key : DataList[index].Key, value);
            if (index < 0)
                DataList.Add(pair);
            else
                DataList[index] = pair;
        }

        /// <summary>
        /// The object's bytes for the archive: the component stream written anew from
        /// ForrStatDataList, or else a copy of ObjektStream.
        /// </summary>
        public MemoryStream CreateStreamData()
        {
            // Without a component the bytes are copied unchanged, giving an empty stream when
            // ObjektStream is null.
            if (ForrStatDataList == null)
                return new MemoryStream(ObjektStream?.ToArray() ?? new byte[0]);

            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream, ValdafenDelphiSysStream.Ansi);
            writer.Write(Encoding.ASCII.GetBytes(DelphiStreamConstants.KomponentSignatur));
            SkrivKortTekst(writer, ForrStatDataList.ClassName);
            SkrivKortTekst(writer, ForrStatDataList.Name);
            foreach (var item in ForrStatDataList)
            {
                SkrivKortTekst(writer, item.PropName);
                SkrivVaerdi(writer, item);
            }
            // This zero byte reads back as an empty property name, which ends the loop in
            // LaesKomponent.
            writer.Write(DelphiStreamConstants.PtNull);
            writer.Write(_rest);
            writer.Flush();
            return stream;
        }

        private DataList LaesKomponent()
        {
            var bytes = ObjektStream?.ToArray();
            // Fewer than four bytes or a different leading signature means the object is not a
            // component, so null is returned.
            if (bytes == null || bytes.Length < 4 || Encoding.ASCII.GetString(bytes, 0, 4) != DelphiStreamConstants.KomponentSignatur)
                return null;

            var reader = new BinaryReader(new MemoryStream(bytes, 4, bytes.Length - 4), ValdafenDelphiSysStream.Ansi);
            var list = new DataList { ClassName = LaesKortTekst(reader), Name = LaesKortTekst(reader) };
            // Properties are read until an empty name; each has a type byte, then a value whose
            // size the type decides.
            for (var navn = LaesKortTekst(reader); navn.Length > 0; navn = LaesKortTekst(reader))
            {
                var item = new DataItem { PropName = navn, PropType = reader.ReadByte() };
                item.PropValue = LaesVaerdi(reader, item.PropType);
                list.Add(item);
            }
            // What follows the properties (child components and their end marks) is kept as it is.
            _rest = reader.ReadBytes(bytes.Length);
            return list;
        }

        private static object LaesVaerdi(BinaryReader reader, byte type)
        {
            switch (type)
            {
                // The single byte is read signed, so 0xFF gives -1.
                case DelphiStreamConstants.PtByte: return (int)reader.ReadSByte();
                case DelphiStreamConstants.PtSmallint: return reader.ReadInt16();
                case DelphiStreamConstants.PtInteger: return reader.ReadInt32();
                case DelphiStreamConstants.PtTekst:
                case DelphiStreamConstants.PtAndre: return LaesKortTekst(reader);
                // The two boolean types carry no payload: the type byte itself is the value.
                case DelphiStreamConstants.PtBool: return false;
                case DelphiStreamConstants.PtBoolVaerdi: return true;
                // Long text is an Int32 length and code page 1252 bytes, while PtFri is an Int32
                // length and UTF-8 bytes.
                case DelphiStreamConstants.PtLangTekst: return ValdafenDelphiSysStream.Ansi.GetString(reader.ReadBytes(reader.ReadInt32()));
                case DelphiStreamConstants.PtFri: return Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
                case DelphiStreamConstants.PtDatetime:
                // Both date types are an eight-byte double read as an OLE Automation date.
                case DelphiStreamConstants.PtDato: return DateTime.FromOADate(reader.ReadDouble());
                default: throw new NotSupportedException("Ukendt værditype " + type);
            }
        }

        private static void SkrivVaerdi(BinaryWriter writer, DataItem item)
        {
            var value = item.PropValue;
            switch (item.PropType)
            {
                case DelphiStreamConstants.PtByte:
                    writer.Write(item.PropType);
                    // Any whole value is cut to its low byte, so -1 is written as 0xFF and reads
                    // back as -1.
                    writer.Write(unchecked((byte)Convert.ToInt64(value)));
                    break;
                case DelphiStreamConstants.PtSmallint:
                    writer.Write(item.PropType);
                    writer.Write(Convert.ToInt16(value));
                    break;
                case DelphiStreamConstants.PtInteger:
                    writer.Write(item.PropType);
                    writer.Write(Convert.ToInt32(value));
                    break;
                case DelphiStreamConstants.PtBool:
                case DelphiStreamConstants.PtBoolVaerdi:
                    // The value decides, so a flag changed without its type is written as it now is.
                    var tekst = Convert.ToString(value, CultureInfo.InvariantCulture);
                    // A bool is used as it is; any other value counts as true only when its text
                    // is "J" or "True" in any case, so "J" stored under PtBool is written as
                    // PtBoolVaerdi.
                    var sand = value is bool b ? b : tekst == "J" || tekst.Equals("True", StringComparison.OrdinalIgnoreCase);
                    writer.Write(sand ? DelphiStreamConstants.PtBoolVaerdi : DelphiStreamConstants.PtBool);
                    break;
                case DelphiStreamConstants.PtDatetime:
                case DelphiStreamConstants.PtDato:
                    writer.Write(item.PropType);
                    writer.Write(Convert.ToDateTime(value, CultureInfo.CurrentCulture).ToOADate());
                    break;
                case DelphiStreamConstants.PtTekst:
                case DelphiStreamConstants.PtAndre:
                    writer.Write(item.PropType);
                    SkrivKortTekst(writer, Convert.ToString(value, CultureInfo.CurrentCulture));
                    break;
                case DelphiStreamConstants.PtLangTekst:
                    writer.Write(item.PropType);
                    var ansi = ValdafenDelphiSysStream.Ansi.GetBytes(Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty);
                    writer.Write(ansi.Length);
                    writer.Write(ansi);
                    break;
                default:
                    // Any other type, including one a caller has set, is written as PtFri with the
                    // value's text in UTF-8, which LaesVaerdi can read back.
                    writer.Write(DelphiStreamConstants.PtFri);
                    var utf8 = Encoding.UTF8.GetBytes(Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty);
                    writer.Write(utf8.Length);
                    writer.Write(utf8);
                    break;
            }
        }

        private static string LaesKortTekst(BinaryReader reader)
        {
            // A short text is one length byte followed by that many code page 1252 bytes, so it
            // holds at most 255 bytes.
            return ValdafenDelphiSysStream.Ansi.GetString(reader.ReadBytes(reader.ReadByte()));
        }

        private static void SkrivKortTekst(BinaryWriter writer, string value)
        {
            var bytes = ValdafenDelphiSysStream.Ansi.GetBytes(value ?? string.Empty);
            // Longer texts are cut to their first 255 bytes so that the length fits in the single
            // byte.
            writer.Write((byte)Math.Min(bytes.Length, 255));
            writer.Write(bytes, 0, Math.Min(bytes.Length, 255));
        }
    }
}
