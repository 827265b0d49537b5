namespace ModuleCaller.Models
{
    public class ResultMessage
    {
        public bool Result { get; set; }
        public string Message { get; set; }
    }
}
