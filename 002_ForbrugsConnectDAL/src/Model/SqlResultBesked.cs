/*
 * Plain data holder. Oprettet is nullable and stays null unless set; Niveau is an int.
 */
using System;

namespace ForbrugsConnectDAL.Model
{
    public class SqlResultBesked
    {
        public string FejlTekst { get; set; }
        public DateTime? Oprettet { get; set; }
        public string Bemaerkning { get; set; }
        public int Niveau { get; set; }
    }
}
