/*
 * Holds one note record for NoteImport and NoteExport. Setting Filnavn recomputes FilExt and
 * MIMEType. Their setters are private, so both change only through Filnavn and stay null until it
 * is first assigned.
 */
using System;
using System.IO;
using System.Web;

namespace KonvBririZaToolbox.Note
{
    public class Note
    {
        private string _filnavn;
        public int NoteId { get; set; }
        public string TabelNavn { get; set; }
        public int RecordId { get; set; }
        public DateTime Dato { get; set; }
        public string BrugerInit { get; set; }
        public int NoteType { get; set; }
        public byte[] NoteRTF { get; set; }
        public string NoteFoersteLinie { get; set; }
        public bool OLEObjectJN { get; set; }
        public bool Skrivebeskyttet { get; set; }
        public int? ScanId { get; set; }
        public string Bemaerkning { get; set; }
        public int Type { get; set; }

        public string Filnavn
        {
            get { return _filnavn; }
            // Assigning null stores null, sets FilExt to null and sets MIMEType to text/richtext.
            set
            {
                _filnavn = value;
                FilExt = GetFilExtFromFilename(value);
                MIMEType = GetMimeTypeFromFilename(value);
            }
        }

        public string MIMEType { get; private set; }
        public string FilExt { get; private set; }
        public bool AttachmentJN { get; set; }
        public DateTime OprettetDato { get; set; }
        public string OprettetAf { get; set; }
        public DateTime RettetDato { get; set; }
        public string RettetAf { get; set; }

        /// <summary>
        /// Drops the leading dot that Path.GetExtension returns: 'scan.pdf' gives 'pdf', and a name
        /// without an extension gives an empty string.
        /// </summary>
        private string GetFilExtFromFilename(string filnavn)
        {
            var res = Path.GetExtension(filnavn);

            if (!string.IsNullOrWhiteSpace(res))
            {
                res = res.Substring(1);
            }

            return res;
        }

        /// <summary>
        /// Falls back to text/richtext when the name is null or the mapping comes back blank.
        /// </summary>
        private string GetMimeTypeFromFilename(string filnavn)
        {
            var res = filnavn == null ? null : MimeMapping.GetMimeMapping(filnavn);
            if (string.IsNullOrWhiteSpace(res))
            {
                res = "text/richtext";
            }

            return res;
        }
    }
}
