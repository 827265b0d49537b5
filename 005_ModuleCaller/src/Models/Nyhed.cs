using System;

namespace ModuleCaller.Models
{
    public class Nyhed
    {
        public int Id { get; set; }
        public string Overskrift { get; set; }
        public string Tekst { get; set; }
        public DateTime Dato { get; set; }
    }
}
