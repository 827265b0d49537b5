/*
 * Converts between archive streams and byte arrays: ReadFully copies a stream into an array, and
 * ReadArchive parses the archive layout into a BrData, one TuObjektMappe per record. The layout is
 * a signature, accepted in either of two values, followed by records of type, Id, Caption, content
 * length and content bytes, the sequence the writers in BrReader and ForrstatData produce.
 */
using System;
using System.IO;

namespace KonvBririZaToolbox.BrReader
{
    public static class DelphiStreamUtil
    {
        /// <summary>
        /// Rewinds and copies the whole stream; length only sizes the read buffer, so any positive
        /// value works, but 0 makes every Read return 0 and yields an empty array.
        /// </summary>
        public static byte[] ReadFully(Stream stream, long length)
        {
            stream.Position = 0;
            byte[] buffer = new byte[length];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        public static BrData ReadArchive(Stream arkivStream)
        {
            BrData objektList = new BrData();

            // An empty stream yields an empty BrData without any signature check.
            if (arkivStream.Length == 0)
                return objektList;

            arkivStream.Position = 0;

            int signature = ValdafenDelphiSysStream.StreamReadInteger(arkivStream);
            if (signature != ValdafenDelphiSysArkiv.ArkivSignature1 && signature != ValdafenDelphiSysArkiv.ArkivSignature2)
                throw new Exception(ValdafenDelphiSysArkiv.Constants.SIkkeEnArkivStream);

            while (arkivStream.Position < arkivStream.Length)
            {
                TuObjektMappe z = new TuObjektMappe
                {
                        ObjektType = (ObjektTyper)ValdafenDelphiSysStream.StreamReadInteger(arkivStream),
                        Id = ValdafenDelphiSysStream.StreamReadStr(arkivStream),
                        Caption = ValdafenDelphiSysStream.StreamReadStr(arkivStream)
                };

                int streamLength = ValdafenDelphiSysStream.StreamReadInteger(arkivStream);
                // The declared length is checked only against the whole stream's length; a
                // negative length skips the copy below and gives the record empty content.
                if (streamLength > arkivStream.Length)
                    throw new IOException(string.Format(ValdafenDelphiSysArkiv.Constants.SSkulleLaeseMenArkivStreamSizeErK, streamLength, arkivStream.Length));

                z.ObjektStream = new MemoryStream();
                if (streamLength > 0)
                {
                    byte[] buffer = new byte[streamLength];
                    // A record that declares more bytes than remain is refused.
                    if (arkivStream.Read(buffer, 0, streamLength) != streamLength)
                        throw new IOException(string.Format(ValdafenDelphiSysArkiv.Constants.SSkulleLaeseMenArkivStreamSizeErK, streamLength, arkivStream.Length));
                    z.ObjektStream.Write(buffer, 0, streamLength);
                }

                z.ObjektStream.Position = 0;
                z.Data = ValdafenDelphiSysStream.StreamReadFullStr(z.ObjektStream);
                objektList.Add(z);
            }


            return objektList;
        }
    }
}
