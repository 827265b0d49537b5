namespace ModuleCaller.Models
{
    public class DsDownloadSiteModel
    {
        public int ProgramCode { get; set; }
        public string Name { get; set; }
    }
}
