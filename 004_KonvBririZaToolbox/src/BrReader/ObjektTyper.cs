namespace KonvBririZaToolbox.BrReader
{
    /// <summary>
    /// The kind of an archive object: plain "key=value" text, a streamed component, or a
    /// streamed list of strings.
    /// </summary>
    public enum ObjektTyper
    {
        OtTekst = 0,
        OtKomponent = 1,
        OtStrenge = 2
    }
}
