namespace KonvBririZaToolbox.BrReader
{
    /// <summary>
    /// Value type codes of a Delphi binary component stream, as the property types of a DataItem.
    /// </summary>
    public static class DelphiStreamConstants
    {
        public const string KomponentSignatur = "TPF0";

        public const byte PtNull = 0;
        public const byte PtByte = 2;
        public const byte PtSmallint = 3;
        public const byte PtInteger = 4;
        public const byte PtTekst = 6;
        public const byte PtAndre = 7;
        public const byte PtBool = 8;
        public const byte PtBoolVaerdi = 9;
        public const byte PtLangTekst = 12;
        public const byte PtDatetime = 17;
        public const byte PtFri = 20;
        public const byte PtDato = 21;
    }

    /// <summary>
    /// The property types as the Delphi side declares them; the same codes as
    /// DelphiStreamConstants.
    /// </summary>
    public static class ValdafenDelphiSysConstDekl
    {
        public const byte PtByte = DelphiStreamConstants.PtByte;
        public const byte PtSmallint = DelphiStreamConstants.PtSmallint;
        public const byte PtInteger = DelphiStreamConstants.PtInteger;
        public const byte PtDatetime = DelphiStreamConstants.PtDatetime;
        public const byte PtDato = DelphiStreamConstants.PtDato;
        public const byte PtAndre = DelphiStreamConstants.PtAndre;
        public const byte PtTekst = DelphiStreamConstants.PtTekst;
        public const byte PtBool = DelphiStreamConstants.PtBool;
        public const byte PtBoolVaerdi = DelphiStreamConstants.PtBoolVaerdi;
        public const byte PtFri = DelphiStreamConstants.PtFri;
    }
}
