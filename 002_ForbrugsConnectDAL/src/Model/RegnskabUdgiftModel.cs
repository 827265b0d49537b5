/*
 * Plain data holder for one expense row. It links to its parent status record through
 * DsForbrugLeverandoerAcRegnskabEjdId. The nullable decimals and dates stay null when a row has no
 * quantity data.
 */
using System;

namespace ForbrugsConnectDAL.Model
{
    public class RegnskabUdgiftModel
    {
        public int DsForbrugLeverandoerAcRegnskabEjdUdgifterId { get; set; }

        public int DsForbrugLeverandoerAcRegnskabEjdId { get; set; }

        public string OmkostningsType { get; set; }

        public string Konto { get; set; }

        public decimal Udgift { get; set; }

        public string Beskrivelse { get; set; }

        public decimal? Forbrugsenheder { get; set; }

        public string BraendselsType { get; set; }

        public string EnhedsType { get; set; }

        public decimal? StartMaengde { get; set; }

        public decimal? StartMaengdeBelob { get; set; }

        public DateTime? StartMaengdeDato { get; set; }

        public decimal? SlutMaengde { get; set; }

        public decimal? SlutMaengdeBelob { get; set; }

        /// <summary>
        /// Starts as an empty string, so unlike the other strings it is never null on a new
        /// instance.
        /// </summary>
        public string PrimaerUdgiftJn { get; set; } = string.Empty;

        public DateTime? SlutMaengdeDato { get; set; }

        /// <summary>
        /// A real bool, unlike the string flags used in the other models.
        /// </summary>
        public bool MomsJn { get; set; }

        public decimal? Co2UdledningsMaengde { get; set; }

        public string ProduktionsAnlaeg { get; set; }
    }
}
