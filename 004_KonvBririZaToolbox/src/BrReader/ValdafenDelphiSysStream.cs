/*
 * Low-level helpers for the archive's binary format. Integers are four bytes through BitConverter,
 * and strings are an Int32 byte count followed by code page 1252 bytes. Every read goes through
 * ReadBytes, so a short stream throws instead of giving partial data.
 */
using System;
using System.IO;
using System.Text;

namespace KonvBririZaToolbox.BrReader
{
    /// <summary>
    /// Reads and writes the archive's values: little-endian Int32, and strings as an Int32 length
    /// followed by one byte per character (code page 1252).
    /// </summary>
    public static class ValdafenDelphiSysStream
    {
        public static readonly Encoding Ansi = Encoding.GetEncoding(1252);

        public static int StreamReadInteger(Stream stream)
        {
            return BitConverter.ToInt32(ReadBytes(stream, 4), 0);
        }

        public static void StreamWriteInteger(Stream stream, int value)
        {
            stream.Write(BitConverter.GetBytes(value), 0, 4);
        }

        public static string StreamReadStr(Stream stream)
        {
            var length = StreamReadInteger(stream);
            // A negative length or one beyond the remaining bytes throws before any allocation: a
            // length of 10 with 6 bytes left gives an IOException naming 10 and the stream's total
            // length.
            if (length < 0 || length > stream.Length - stream.Position)
                throw new IOException(string.Format(ValdafenDelphiSysArkiv.Constants.SSkulleLaeseMenArkivStreamSizeErK, length, stream.Length));
            return Ansi.GetString(ReadBytes(stream, length));
        }

        public static void StreamWriteStr(Stream stream, string value)
        {
            var bytes = Ansi.GetBytes(value ?? string.Empty);
            StreamWriteInteger(stream, bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// The rest of the stream, from its position, as text.
        /// </summary>
        public static string StreamReadFullStr(Stream stream)
        {
            return Ansi.GetString(ReadBytes(stream, (int)(stream.Length - stream.Position)));
        }

        internal static byte[] ReadBytes(Stream stream, int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                // Stream.Read may return fewer bytes than asked, so the loop repeats; a return of
                // zero means the stream ended early, and EndOfStreamException is thrown.
                var n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }
    }
}
