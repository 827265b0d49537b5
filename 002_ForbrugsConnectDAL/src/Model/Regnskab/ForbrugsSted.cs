namespace ForbrugsConnect.Regnskab
{
    /// <summary>
    /// A supplier's consumption site not yet tied to a tenant; one row of HentForbrugsSteder.
    /// </summary>
    public class ForbrugsSted
    {
        public int DsForbrugEksternReferenceId { get; set; }
        public int SelskabNr { get; set; }
        public int EjendomNr { get; set; }
        public int LejemaalNr { get; set; }
        public int LejerNr { get; set; }
        public string Navn { get; set; }
    }
}
