/*
 * Flat property bag with no behaviour. It carries ids, names and flags side by side, such as
 * RegnskabTypeKodeId with RegnskabTypeKodeTekst and OpgorelsesMetode with OpgorelsesMetodeTekst.
 * Nothing here keeps a paired id and text consistent; whoever fills the object must do that.
 */
using System;

namespace ForbrugsConnectDAL.Model
{
    public class RegnskabModel
    {
        public int AcRegnskabEjdId { get; set; }

        public string Aar { get; set; }

        public string Navn { get; set; }

        public int SelskabNr { get; set; }

        public int EjendomNr { get; set; }

        public int EjendomId { get; set; }

        public string OpkraevningsType { get; set; }

        public string RegnskabTypeKodeTekst { get; set; }

        public int RegnskabTypeKodeId { get; set; }

        public int RegnskabTypeKodeTagNum { get; set; }

        /// <summary>
        /// Non-nullable, so an unset start or end reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime RegnskabStart { get; set; }

        public DateTime RegnskabSlut { get; set; }

        public int BygningNr { get; set; }

        public int BygningId { get; set; }

        public int LeverandoerId { get; set; }

        public string LeverandoerNavn { get; set; }

        public string KendeTegn { get; set; }

        public int ForretningsGang { get; set; }

        public string ForrigeRegnskabNavn { get; set; }

        public int ForrigeRegnskabId { get; set; }

        public int OpgorelsesMetode { get; set; }

        public string OpgorelsesMetodeTekst { get; set; }

        /// <summary>
        /// These three dates and AfsluttetDato are nullable, so an unset date stays null and can be
        /// told apart from a real date.
        /// </summary>
        public DateTime? RegnskabGodkendtDato { get; set; }

        public DateTime? RegnskabSendtDato { get; set; }

        public DateTime? RegnskabModtagetDato { get; set; }

        public string Anlaegsnr { get; set; }

        /// <summary>
        /// The JN-suffixed flags are strings, so callers compare text values rather than bools.
        /// </summary>
        public string BenytStraksafregningJN { get; set; }

        public string SpoergBrugerJN { get; set; }

        public string DefaultJaJN { get; set; }

        public string AutoOpretNyAcontoPeriodeJN { get; set; }

        public DateTime? AfsluttetDato { get; set; }

        public int DefaultFilType { get; set; }
    }
}
