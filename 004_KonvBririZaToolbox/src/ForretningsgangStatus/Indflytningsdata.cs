/*
 * Carries the input for IndflytningsGuideClass.StartGuide: how the lease unit is found, the
 * incoming party's name, address and contact fields, the user initials, and the booking date.
 */
using System;

namespace KonvBririZaToolbox.ForretningsgangStatus
{
    public class Indflytningsdata
    {
        public int SelskabNr { get; set; }
        public int EjendomNr { get; set; }
        public int LejemaalNr { get; set; }
        /// <summary>
        /// When null, StartGuide finds the unit by the three numbers above; otherwise it uses this
        /// id.
        /// </summary>
        public int? LejemaalId { get; set; }

        public string IndflytJur1Navn1 { get; set; }
        public string IndflytJur1Navn2 { get; set; }
        public string IndflytJur1Adresse1 { get; set; }
        public string IndflytJur1Adresse2 { get; set; }
        public string IndflytJur1PostNr { get; set; }
        public string IndflytJur1CprNr { get; set; }
        public string IndflytJur1TelefonPrivat { get; set; }
        public string IndflytJur1EMail { get; set; }
        public string IndflytJur1TelefonMobil { get; set; }

        public string BrugerInit { get; set; }
        /// <summary>
        /// Not nullable, so the today fallback in UpdateLejer is never reached from StartGuide.
        /// </summary>
        public DateTime BogforFraflytterDato { get; set; }
    }
}
