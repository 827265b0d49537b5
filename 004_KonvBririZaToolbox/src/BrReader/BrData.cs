/*
 * Holds a list of TuObjektMappe objects, reads and changes settings through the first object only,
 * and serializes the whole list into one byte array. ChangeValue and GetValue touch element 0 and
 * ignore the rest. ToBytes walks every element in list order and writes each one through
 * ValdafenDelphiSysStream into a MemoryStream.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace KonvBririZaToolbox.BrReader
{
    public class BrData : List<TuObjektMappe>
    {
        /// <summary>
        /// Only the first object is changed; on an empty list the call does nothing.
        /// </summary>
        public void ChangeValue(string key, string value)
        {
            if (this.Count > 0)
            {
                this[0].ChangeValue(key, value);
            }
        }

        /// <summary>
        /// Looks the key up case-insensitively in the first object's DataList. An exact "J" becomes
        /// "true" and an exact "N" becomes "false". An empty Value returns defaultvalue, but an
        /// empty list returns string.Empty instead.
        /// </summary>
        public string GetValue(string key, string defaultvalue)
        {
            if (Count > 0)
            {
                var data = this[0].DataList.FirstOrDefault(k => k.Key.ToLower().Equals(key.ToLower()));
                if (data.Value == "J")
                {
                    return "true";
                }
                else if (data.Value == "N")
                {
                    return "false";
                }
                if (string.IsNullOrEmpty(data.Value))
                {
                    return defaultvalue;
                }

                return data.Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Writes the signature, then per object its type, Id, Caption, the stream length and the
        /// stream bytes; this is the layout the SQL in BririZaDatabase parses. Each object's
        /// stream position is moved.
        /// </summary>
        public byte[] ToBytes()
        {
            var arkivStream = new MemoryStream();
            ValdafenDelphiSysStream.StreamWriteInteger(arkivStream, System.Convert.ToInt32(ValdafenDelphiSysArkiv.ArkivSignature1));
          
            foreach (var objektMappe in this)
            {
                ValdafenDelphiSysStream.StreamWriteInteger(arkivStream, System.Convert.ToInt32(objektMappe.ObjektType));
                ValdafenDelphiSysStream.StreamWriteStr(arkivStream, objektMappe.Id);
                ValdafenDelphiSysStream.StreamWriteStr(arkivStream, objektMappe.Caption);
                // Convert.ToInt32 throws OverflowException for a stream longer than int.MaxValue
                // bytes.
                ValdafenDelphiSysStream.StreamWriteInteger(arkivStream, System.Convert.ToInt32(objektMappe.ObjektStream.Length));
                // CopyTo rejects a buffer size of zero, so an empty stream skips the copy once its
                // length 0 has been written.
                if (objektMappe.ObjektStream.Length > 0)
                {
                    // Rewinds so the whole stream is copied, even when earlier reads left the
                    // position elsewhere.
                    objektMappe.ObjektStream.Position = 0;
                    objektMappe.ObjektStream.CopyTo(arkivStream, System.Convert.ToInt32( objektMappe.ObjektStream.Length));
                }
            }

            // Rewinds the archive so ReadFully receives every byte from the start.
            arkivStream.Position = 0;
            return DelphiStreamUtil.ReadFully(arkivStream, arkivStream.Length);
        }
    }
}
