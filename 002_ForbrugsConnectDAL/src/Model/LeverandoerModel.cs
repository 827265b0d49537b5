/*
 * Plain data holder plus a nested Data class. Data's Nogle and Password are CData values from
 * KonvToolbox.
 */
using KonvToolbox;

namespace ForbrugsConnectDAL.Model
{
    public class LeverandoerModel
    {
        public int Id { get; set; }

        public string Navn { get; set; }

        public string Endpoint { get; set; }

        public string KendeTegn { get; set; }

        /// <summary>
        /// These flag fields are strings, not bools, so their values are compared as text.
        /// </summary>
        public string SupporterStraksAfregning { get; set; }

        public string SendTelefonNumreNJ { get; set; }

        public string SendEmailAdresserNJ { get; set; }

       

        /// <summary>
        /// Nested but independent: no outer property refers to it.
        /// </summary>
        public class Data
        {
            public CData Nogle { get; set; }

            public CData Password { get; set; }

            public string BoligTyper { get; set; }
        }

       
    }
}
