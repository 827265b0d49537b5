namespace ModuleCaller.Models
{
    /// <summary>
    /// One plugin log entry as PluginLog/Get returns it: the fields LogPluginLog posts, and whether
    /// the licence behind it is valid.
    /// </summary>
    public class PluginLogResultMessage
    {
        public bool Valid { get; set; }
        public string ErrorMessage { get; set; }
        public string CustomerNo { get; set; }
        public int PluginType { get; set; }
        public string Info { get; set; }
        public string SubInfo { get; set; }
        public string Report { get; set; }
        public int ReportVersion { get; set; }
    }
}
