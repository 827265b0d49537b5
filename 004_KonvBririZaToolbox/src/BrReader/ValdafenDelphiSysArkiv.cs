namespace KonvBririZaToolbox.BrReader
{
    public static class ValdafenDelphiSysArkiv
    {
        /// <summary>
        /// The first Int32 of an archive; both are read, ArkivSignature1 is written.
        /// </summary>
        public const int ArkivSignature1 = 0x31565241;
        public const int ArkivSignature2 = 0x32565241;

        public static class Constants
        {
            public const string SIkkeEnArkivStream = "Data er ikke et arkiv.";
            public const string SSkulleLaeseMenArkivStreamSizeErK = "Skulle læse {0} bytes, men arkivets størrelse er {1}.";
        }
    }
}
