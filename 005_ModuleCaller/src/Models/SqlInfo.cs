namespace ModuleCaller.Models
{
    public class SqlInfo
    {
        public string Title { get; set; }
        public string Sql { get; set; }
    }
}
