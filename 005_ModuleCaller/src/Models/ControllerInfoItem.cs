namespace ModuleCaller.Models
{
    public class ControllerInfoItem
    {
        public int ProgramCode { get; set; }
        public string Name { get; set; }
    }
}
