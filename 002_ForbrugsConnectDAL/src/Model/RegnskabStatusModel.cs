/*
 * Holds three data classes used to report account state. RegnskabBelob is one amount per period
 * and adds a month-name helper. RegnskabInfo is one amount row per tenant key and adds a readable
 * ToString. RegnskabStatusModel is a wide status record that owns a list of RegnskabUdgiftModel
 * rows. Only PeriodeMonth and ToString compute anything; every other member is a plain
 * auto-property.
 */
using System;
using System.Collections.Generic;

namespace ForbrugsConnectDAL.Model
{
    public class RegnskabBelob
    {
        public DateTime PeriodeFra { get; set; }

        public decimal BelobAfregning { get; set; }
        public int ForbrugTaeller { get; set; }

        /// <summary>
        /// Builds the first day of PeriodeFra's month in a fixed year, so only the month matters.
        /// Day 1 exists in every month, so the constructor never gets an invalid date. "MMMM" gives
        /// the full month name in the current culture: a March period yields "March" under English
        /// and "marts" under Danish.
        /// </summary>
        public string PeriodeMonth
        {
            get
            {
                DateTime firstDayOfTheMonth = new DateTime(2020, PeriodeFra.Month, 1);
                return firstDayOfTheMonth.ToString("MMMM");
            }
        }
    }

    public class RegnskabInfo
    {
        public int SelskabNr { get; set; }

        public int EjendomNr { get; set; }

        public int LejemaalNr { get; set; }

        public int LejerNr { get; set; }

        public DateTime PeriodeFra { get; set; }

        public DateTime PeriodeTil { get; set; }

        public decimal BelobAfregning { get; set; }

        public decimal BelobForbrugt { get; set; }

        public decimal BelobBetalt { get; set; }

        public int Enheder { get; set; }

        public string Korrektion { get; set; }

        public string Status { get; set; }

        public string StraksAfregning { get; set; }

        /// <summary>
        /// The "C" format uses the current culture's currency. For example, 12.5 under en-US prints
        /// "$12.50", so the output differs between machines with different regional settings.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Lejer streng: {0}-{1}-{2}-{3} | Beløb forbrugt: {4}",
                SelskabNr, EjendomNr, LejemaalNr, LejerNr, BelobAfregning.ToString("C"));
        }
    }

    public class RegnskabStatusModel
    {
        public int DsForbrugLeverandoerAcRegnskabEjdId { get; set; }

        public int DsForbrugLeverandoerId { get; set; }

        public int SelskabNr { get; set; }

        public int EjendomNr { get; set; }

        public int EjendomId { get; set; }

        public string EjendomStreng { get; set; }

        public int AcRegnskabEjdId { get; set; }

        public string RegnskabNavn { get; set; }

        public int ForretningsGang { get; set; }

        public int ForrDefId { get; set; }

        public string RegnskabStatus { get; set; }

        public string LeverandoerNavn { get; set; }

        public decimal ForbrugsEnheder { get; set; }

        public decimal BelobBetalt { get; set; }

        public decimal BelobForbrugt { get; set; }

        public DateTime? GodkendtDato { get; set; }

        public string GodkendtAf { get; set; }

        public DateTime? AfregningModtaget { get; set; }

        public DateTime? SendtDato { get; set; }

        public DateTime? ModtagetDato { get; set; }

        public DateTime? RegnskabDato { get; set; }

        /// <summary>
        /// Null until assigned, because nothing initializes it. Code that iterates it must check
        /// for null first.
        /// </summary>
        public List<RegnskabUdgiftModel> RegnskabUdgifter { get; set; }

        public string KendeTegn { get; set; }

        public int DefaultFilType { get; set; }

        public string OpgorelsesMetode { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime OensketDatoForModtagelseAfAfregning { get; set; }

        public string AlleRelevanteRegnskabsInformationerVedlagt { get; set; }

        public string OpkrTypeNr { get; set; }

        public string OpgoerelsesMeddelelse { get; set; }

        public string AnlaegsNr { get; set; }

        public string BruttoRegnskabJN { get; set; }
    }
}
