/*
 * A settings tree that SystemSettingsLoader turns into text with SerializerHelper and stores in
 * one database row. SystemSettings holds scalar ids plus a list of RegnskabTyper entries, and each
 * entry pairs note-type ids with their texts.
 */
using System.Collections.Generic;

namespace ForbrugsConnectDAL.Model
{
    public class SystemSettings
    {
        public int NoteTypeBilled { get; set; }

        public int Funktion { get; set; }
        public int Fordelingstype { get; set; }

        /// <summary>
        /// Null on a new instance. Load returns exactly such an instance when no stored row is
        /// found, so readers must check for null before iterating.
        /// </summary>
        public List<RegnskabTyper> RegnskabTyper { get; set; }

        public string OpgoerelsesMeddelelse { get; set; }
    }

    public class RegnskabTyper
    {
        public int RegnskabTypeId { get; set; }

        public string RegnskabTypeTekst { get; set; }

        public int NoteTypeForbrugId { get; set; }

        public string NoteTypeForbrugTekst { get; set; }

        public int NoteTypeForbrugKorrektionId { get; set; }

        public string NoteTypeForbrugKorrektionTekst { get; set; }

        public int NoteTypeAarsafregningId { get; set; }

        public string NoteTypeAarsafregningTekst { get; set; }

        public int NoteTypeAarsafregningKorrektionId { get; set; }

        public string NoteTypeAarsafregningKorrektionTekst { get; set; }

        public int NoteTypeStraksAfregningId { get; set; }

        public string NoteTypeStraksAfregningTekst { get; set; }
    }
}
