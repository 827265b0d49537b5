namespace ModuleCaller.Models
{
    /// <summary>
    /// A notification for one email address, posted by DsDownloadSite.GemNotifikationer.
    /// </summary>
    public class NotifikationInfo
    {
        public string Email { get; set; }
        public string Overskrift { get; set; }
        public string Tekst { get; set; }
    }
}
