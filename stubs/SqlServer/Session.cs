// Part of the SQL Server stand-in: one client connection, in TDS 7.4 packets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json.Linq;

namespace SqlServerStandIn
{
    public class Session
    {
        private const int PacketSize = 4096;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime Basis = new DateTime(1900, 1, 1);

        private readonly TcpClient _client;
        private readonly Stream _stream;
        private readonly Data _data;
        private readonly Log _log;
        private long _transaction;

        public Session(TcpClient client, Data data, Log log)
        {
            _client = client;
            _client.NoDelay = true;
            _stream = client.GetStream();
            _data = data;
            _log = log;
        }

        public void Run()
        {
            using (_client)
            {
                try
                {
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(out type)) != null)
                    {
                        var reader = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
                        switch (type)
                        {
                            case 0x12: Send(Prelogin()); break;
                            case 0x10: Send(Login(message)); break;
                            case 0x01: SkipHeaders(reader); Send(Answer(null, Encoding.Unicode.GetString(reader.ReadBytes(message.Length)), new Dictionary<string, object>(), false)); break;
                            case 0x03: SkipHeaders(reader); Send(Rpc(reader)); break;
                            case 0x0E: SkipHeaders(reader); Send(Transaction(reader.ReadUInt16())); break;
                            case 0x06: Send(Done(0xFD, 0x20, 0)); break;
                        }
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
                {
                }
                catch (Exception ex)
                {
                    _log.Write("-- FEJL: " + ex);
                }
            }
        }

        private byte[] ReadMessage(out byte type)
        {
            type = 0;
            var message = new MemoryStream();
            while (true)
            {
                var header = ReadExactly(8);
                if (header == null)
                    return null;
                type = header[0];
                var length = (header[2] << 8) | header[3];
                var body = ReadExactly(length - 8);
                if (body == null)
                    return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    return message.ToArray();
            }
        }

        private byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            for (var read = 0; read < count;)
            {
                var n = _stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buffer;
        }

        private void Send(byte[] message)
        {
            var offset = 0;
            byte packet = 1;
            do
            {
                var size = Math.Min(PacketSize - 8, message.Length - offset);
                var last = offset + size >= message.Length;
                var length = size + 8;
                var bytes = new byte[length];
                new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)(length >> 8), (byte)length, 0, 0, packet++, 0 }.CopyTo(bytes, 0);
                Array.Copy(message, offset, bytes, 8, size);
                _stream.Write(bytes, 0, length);
                offset += size;
            } while (offset < message.Length);
            _stream.Flush();
        }

        private static byte[] Prelogin()
        {
            // Options: version, encryption (2 = not supported), instance, MARS; then their data.
            var data = new byte[] { 0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02, 0x00, 0x00 };
            var table = new List<byte>();
            var offset = 4 * 5 + 1;
            foreach (var (token, length) in new[] { (0, 6), (1, 1), (2, 1), (4, 1) })
            {
                table.AddRange(new[] { (byte)token, (byte)(offset >> 8), (byte)offset, (byte)(length >> 8), (byte)length });
                offset += length;
            }
            table.Add(0xFF);
            return table.Concat(data).ToArray();
        }

        private byte[] Login(byte[] login)
        {
            // Any login is accepted. Only the user and database names are read from LOGIN7, for
            // the log, and no password is checked, whereas SQL Server refuses unknown logins and
            // wrong passwords.
            var database = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), 2 * BitConverter.ToUInt16(login, 70));
            var user = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 40), 2 * BitConverter.ToUInt16(login, 42));
            _log.Write($"-- LOGIN {user} {database}");

            var tokens = new MemoryStream();
            var w = new BinaryWriter(tokens, Encoding.Unicode);
            var env = Token(x => { x.Write((byte)1); BVarchar(x, database); BVarchar(x, "master"); });
            w.Write((byte)0xE3); w.Write((ushort)env.Length); w.Write(env);
            // The default collation, which the client puts on the string parameters it sends.
            w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0);
            var ack = Token(x =>
            {
                x.Write((byte)1);
                x.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                BVarchar(x, "Microsoft SQL Server");
                x.Write(new byte[] { 15, 0, 7, 0xD0 });
            });
            w.Write((byte)0xAD); w.Write((ushort)ack.Length); w.Write(ack);
            w.Write(Done(0xFD, 0, 0));
            return tokens.ToArray();
        }

        private byte[] Transaction(ushort request)
        {
            var tokens = new MemoryStream();
            var w = new BinaryWriter(tokens);
            // 5 begin, 7 commit, 8 rollback; the descriptor the client must send back is a number.
            var begin = request == 5;
            // Only request 5 starts a transaction. Every other request, 7 or not, is logged and
            // answered as ending the current one, whereas SQL Server also handles other kinds,
            // such as save points. A begin while a transaction is open simply replaces its
            // descriptor.
            var old = _transaction;
            if (begin)
                _transaction = DateTime.Now.Ticks;
            _log.Write("-- TRANSAKTION " + (begin ? "BEGIN" : request == 7 ? "COMMIT" : "ROLLBACK"));
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + 1 + 8 + 1));
            w.Write((byte)(begin ? 8 : request == 7 ? 9 : 10));
            if (begin)
            {
                w.Write((byte)8); w.Write(_transaction); w.Write((byte)0);
            }
            else
            {
                w.Write((byte)0); w.Write((byte)8); w.Write(old);
                _transaction = 0;
            }
            w.Write(Done(0xFD, 0, 0));
            return tokens.ToArray();
        }

        private byte[] Rpc(BinaryReader r)
        {
            var nameLength = r.ReadUInt16();
            var procedure = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "proc") : Encoding.Unicode.GetString(r.ReadBytes(2 * nameLength));
            r.ReadUInt16();
            var parameters = new Dictionary<string, object>();
            var position = 0;
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                var name = Encoding.Unicode.GetString(r.ReadBytes(2 * r.ReadByte()));
                r.ReadByte();
                var value = ReadValue(r);
                parameters[name.Length > 0 ? name : "@" + position] = value;
                position++;
            }
            procedure = procedure.Split('.').Last().Trim('[', ']');
            if (procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var sql = Convert.ToString(parameters.Values.First());
                return Answer(null, sql, parameters.Skip(2).ToDictionary(p => p.Key, p => p.Value), true);
            }
            return Answer(procedure, null, parameters, true);
        }

        private byte[] Answer(string procedure, string sql, Dictionary<string, object> parameters, bool rpc)
        {
            var text = new StringBuilder(procedure != null ? "EXEC " + procedure : sql.Trim());
            foreach (var p in parameters)
                text.Append(Environment.NewLine).Append("    ").Append(p.Key).Append(" = ").Append(Data.Format(p.Value));
            _log.Write(text + Environment.NewLine + "GO");

            var result = _data.Find(procedure, sql, parameters);
            var tokens = new MemoryStream();
            var w = new BinaryWriter(tokens, Encoding.Unicode);
            if (result.Columns.Count > 0)
            {
                WriteColumns(w, result.Columns);
                foreach (var row in result.Rows)
                {
                    w.Write((byte)0xD1);
                    for (var i = 0; i < result.Columns.Count; i++)
                        WriteValue(w, result.Columns[i], row[i]);
                }
            }
            var count = result.Columns.Count > 0 ? result.Rows.Count : result.RowsAffected;
            if (rpc)
            {
                w.Write(Done(0xFF, 0x11, count));
                // The return status is always 0 and no output parameter values are sent, whereas
                // SQL Server returns the procedure's RETURN value here and sends back the final
                // values of output parameters.
                w.Write((byte)0x79); w.Write(0);
                w.Write(Done(0xFE, 0, 0));
            }
            else
            {
                w.Write(Done(0xFD, 0x10, count));
            }
            return tokens.ToArray();
        }

        private static void WriteColumns(BinaryWriter w, List<Column> columns)
        {
            w.Write((byte)0x81);
            w.Write((ushort)columns.Count);
            foreach (var c in columns)
            {
                w.Write(0u);
                w.Write((ushort)0x0001);
                switch (c.Type)
                {
                    case "int": w.Write((byte)0x26); w.Write((byte)4); break;
                    case "smallint": w.Write((byte)0x26); w.Write((byte)2); break;
                    case "bigint": w.Write((byte)0x26); w.Write((byte)8); break;
                    case "bit": w.Write((byte)0x68); w.Write((byte)1); break;
                    case "decimal": w.Write((byte)0x6A); w.Write((byte)17); w.Write(c.Precision); w.Write(c.Scale); break;
                    case "float": w.Write((byte)0x6D); w.Write((byte)8); break;
                    case "datetime": w.Write((byte)0x6F); w.Write((byte)8); break;
                    case "varbinary": w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
                    default: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                }
                BVarchar(w, c.Name);
            }
        }

        private static void WriteValue(BinaryWriter w, Column c, JToken token)
        {
            var value = (token as JValue)?.Value;
            if (value == null)
            {
                if (c.Type == "varbinary" || c.Type == "nvarchar")
                    w.Write(ulong.MaxValue);
                else
                    w.Write((byte)0);
                return;
            }
            switch (c.Type)
            {
                case "int": w.Write((byte)4); w.Write(Convert.ToInt32(value)); break;
                case "smallint": w.Write((byte)2); w.Write(Convert.ToInt16(value)); break;
                case "bigint": w.Write((byte)8); w.Write(Convert.ToInt64(value)); break;
                case "bit": w.Write((byte)1); w.Write((byte)(Convert.ToBoolean(value) ? 1 : 0)); break;
                case "float": w.Write((byte)8); w.Write(Convert.ToDouble(value)); break;
                case "decimal":
                    var number = Math.Round(Convert.ToDecimal(value, CultureInfo.InvariantCulture), c.Scale);
                    var scaled = decimal.Truncate(Math.Abs(number) * (decimal)Math.Pow(10, c.Scale));
                    var bits = decimal.GetBits(scaled);
                    w.Write((byte)17); w.Write((byte)(number < 0 ? 0 : 1));
                    w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                    break;
                case "datetime":
                    var date = value is DateTime d ? d : DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                    w.Write((byte)8); w.Write((date.Date - Basis).Days); w.Write((uint)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
                case "varbinary": Plp(w, Convert.FromBase64String((string)value)); break;
                default: Plp(w, Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture))); break;
            }
        }

        private static void Plp(BinaryWriter w, byte[] bytes)
        {
            w.Write((ulong)bytes.Length);
            if (bytes.Length > 0)
            {
                w.Write(bytes.Length);
                w.Write(bytes);
            }
            w.Write(0);
        }

        /// <summary>
        /// One parameter value after its TYPE_INFO, for the types a SqlClient sends.
        /// </summary>
        private static object ReadValue(BinaryReader r)
        {
            var type = r.ReadByte();
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    r.ReadByte();
                    var length = r.ReadByte();
                    if (length == 0) return null;
                    var b = r.ReadBytes(length);
                    switch (type)
                    {
                        case 0x26: return length == 1 ? b[0] : length == 2 ? BitConverter.ToInt16(b, 0) : length == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                        case 0x68: return b[0] != 0;
                        case 0x6D: return length == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                        case 0x6E: return (length == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
                        case 0x6F: return length == 4
                            ? Basis.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                            : Basis.AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3));
                        default: return new Guid(b);
                    }
                }
                case 0x6A: case 0x6C:
                {
                    r.ReadByte();
                    r.ReadByte();
                    var scale = r.ReadByte();
                    var length = r.ReadByte();
                    if (length == 0) return null;
                    var positive = r.ReadByte() == 1;
                    var m = r.ReadBytes(length - 1).Concat(new byte[16]).ToArray();
                    return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), !positive, scale);
                }
                case 0x28:
                {
                    var length = r.ReadByte();
                    if (length == 0) return null;
                    var b = r.ReadBytes(3);
                    return new DateTime(1, 1, 1).AddDays(b[0] | (b[1] << 8) | (b[2] << 16));
                }
                case 0x2A:
                {
                    var scale = r.ReadByte();
                    var length = r.ReadByte();
                    if (length == 0) return null;
                    var b = r.ReadBytes(length).Concat(new byte[8]).ToArray();
                    var timeLength = length - 3;
                    long time = 0;
                    for (var i = timeLength - 1; i >= 0; i--) time = (time << 8) | b[i];
                    var days = b[timeLength] | (b[timeLength + 1] << 8) | (b[timeLength + 2] << 16);
                    return new DateTime(1, 1, 1).AddDays(days).AddTicks(time * (long)Math.Pow(10, 7 - scale));
                }
                case 0xA5: case 0xA7: case 0xAD: case 0xAF: case 0xE7: case 0xEF:
                {
                    var maxLength = r.ReadUInt16();
                    var text = type == 0xA7 || type == 0xAF || type == 0xE7 || type == 0xEF;
                    if (text) r.ReadBytes(5);
                    byte[] bytes;
                    if (maxLength == 0xFFFF)
                        bytes = ReadPlp(r);
                    else
                    {
                        var length = r.ReadUInt16();
                        bytes = length == 0xFFFF ? null : r.ReadBytes(length);
                    }
                    if (bytes == null || !text) return bytes;
                    return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.GetEncoding(1252).GetString(bytes);
                }
                case 0xF1:
                {
                    if (r.ReadByte() != 0) throw new NotSupportedException("XML med skema");
                    var bytes = ReadPlp(r);
                    return bytes == null ? null : Encoding.Unicode.GetString(bytes);
                }
                default:
                    // A parameter type not listed above ends the session, with the exception
                    // logged in Run, whereas SQL Server also accepts types such as table-valued
                    // parameters and sql_variant.
                    throw new NotSupportedException("Parametertype 0x" + type.ToString("X2"));
            }
        }

        private static byte[] ReadPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue) return null;
            var bytes = new MemoryStream();
            for (var chunk = r.ReadUInt32(); chunk > 0; chunk = r.ReadUInt32())
                bytes.Write(r.ReadBytes((int)chunk), 0, (int)chunk);
            return bytes.ToArray();
        }

        private static void SkipHeaders(BinaryReader r)
        {
            var length = r.ReadUInt32();
            r.ReadBytes((int)length - 4);
        }

        private static byte[] Done(byte token, ushort status, long count)
        {
            var b = new byte[13];
            b[0] = token;
            BitConverter.GetBytes(status).CopyTo(b, 1);
            BitConverter.GetBytes(count).CopyTo(b, 5);
            return b;
        }

        private static byte[] Token(Action<BinaryWriter> write)
        {
            var ms = new MemoryStream();
            write(new BinaryWriter(ms, Encoding.Unicode));
            return ms.ToArray();
        }

        private static void BVarchar(BinaryWriter w, string text)
        {
            w.Write((byte)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }
    }
}
