/*
 * Keeps an archive's objects as pairs keyed by their Id, loaded from a stream by LoadFromStream
 * and serialized back by Save in the same layout. Parsing matches DelphiStreamUtil.ReadArchive
 * record for record, differing only in the container it fills. Being a List, it keeps duplicate
 * Ids and their order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace KonvBririZaToolbox.BrReader
{
    public class ForrstatData : List<KeyValuePair<string, TuObjektMappe>>
    {
        /// <summary>
        /// Appends to whatever the list already holds, since nothing is cleared first; an empty
        /// stream adds nothing and skips the signature check.
        /// </summary>
        public void LoadFromStream(Stream arkivStream)
        {
            if (arkivStream.Length == 0)
                return;

            arkivStream.Position = 0;

            int signature = ValdafenDelphiSysStream.StreamReadInteger(arkivStream);
            if (signature != ValdafenDelphiSysArkiv.ArkivSignature1 && signature != ValdafenDelphiSysArkiv.ArkivSignature2)
                throw new Exception(ValdafenDelphiSysArkiv.Constants.SIkkeEnArkivStream);

            while (arkivStream.Position < arkivStream.Length)
            {
                TuObjektMappe ny = new TuObjektMappe
                {
                        ObjektType = (ObjektTyper)ValdafenDelphiSysStream.StreamReadInteger(arkivStream),
                        Id = ValdafenDelphiSysStream.StreamReadStr(arkivStream),
                        Caption = ValdafenDelphiSysStream.StreamReadStr(arkivStream)
                };

                int streamLength = ValdafenDelphiSysStream.StreamReadInteger(arkivStream);
                if (streamLength > arkivStream.Length)
                    throw new IOException(string.Format(ValdafenDelphiSysArkiv.Constants.SSkulleLaeseMenArkivStreamSizeErK, streamLength, arkivStream.Length));

                ny.ObjektStream = new MemoryStream();
                if (streamLength > 0)
                {
                    byte[] buffer = new byte[streamLength];
                    if (arkivStream.Read(buffer, 0, streamLength) != streamLength)
                        throw new IOException(string.Format(ValdafenDelphiSysArkiv.Constants.SSkulleLaeseMenArkivStreamSizeErK, streamLength, arkivStream.Length));
                    ny.ObjektStream.Write(buffer, 0, streamLength);
                }

                ny.ObjektStream.Position = 0;
                ny.Data = ValdafenDelphiSysStream.StreamReadFullStr(ny.ObjektStream);
                ForrStreamReader objektStreamReader = new ForrStreamReader();

                Add(new KeyValuePair<string, TuObjektMappe>(ny.Id, ny));

            }
        }

        public void SaveToStream(Stream arkivStream)
        {
        }

        /// <summary>
        /// Writes the signature and each object's type, Id, Caption, length and content, the
        /// layout LoadFromStream reads, and returns the stream at its start.
        /// </summary>
        public Stream Save()
        {
            Stream story = new MemoryStream();
            story.SetLength(0);
            ValdafenDelphiSysStream.StreamWriteInteger(story, Convert.ToInt32(ValdafenDelphiSysArkiv.ArkivSignature1));

            foreach (var z in this)
            {
                ValdafenDelphiSysStream.StreamWriteInteger(story, Convert.ToInt32(z.Value.ObjektType));
                ValdafenDelphiSysStream.StreamWriteStr(story, z.Value.Id);
                ValdafenDelphiSysStream.StreamWriteStr(story, z.Value.Caption);
                ValdafenDelphiSysStream.StreamWriteInteger(story, Convert.ToInt32(z.Value.ObjektStream.Length));
                z.Value.ObjektStream.Position = 0;
                // CopyTo with its default buffer copies nothing for an empty stream, so no length
                // guard is needed here.
                z.Value.ObjektStream.CopyTo(story);
            }
            story.Position = 0;
            return story;
        }

        public void ChangeValue(string gruppe, string property, string newvalue)
        {
            // Keys are compared case-sensitively with string.Equals; when nothing matches,
            // FirstOrDefault returns a default pair whose Key and Value are null.
            var changerow = this.FirstOrDefault(d => d.Key.Equals(gruppe));
        }
    }
}
