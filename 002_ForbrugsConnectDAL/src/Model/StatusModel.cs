/*
 * Plain data holder. Unlike SqlResultBesked, its Oprettet is non-nullable and its Niveau is a
 * string, so values must be converted when moving between the two.
 */
using System;

namespace ForbrugsConnectDAL.Model
{
    public class StatusModel
    {
        public int SelskabNr { get; set; }

        public int EjendomNr { get; set; }

        public string RegnskabNavn { get; set; }

        public DateTime PeriodeFra { get; set; }

        public DateTime PeriodeTil { get; set; }

        public int AntalRecords { get; set; }

        public string Bemaerkning { get; set; }

        public string Niveau { get; set; }

        public DateTime Oprettet { get; set; }
    }
}
