namespace KonvBririZaToolbox.Db
{
    /// <summary>
    /// The customer's debtor and service numbers, as read from the system parameters.
    /// </summary>
    public class ServiceDetaljer
    {
        public string Debitor { get; set; }
        public string ServiceNr { get; set; }
    }
}
