/*
 * Plain property holder with no logic. All string fields start null and both ints start at zero.
 */
namespace ForbrugsConnectDAL.Model
{
    public class EjendomModel
    {
        public string EjendomStreng { get; set; }

        public string EjendomNavn { get; set; }

        public string Adresse1 { get; set; }

        public string Adresse2 { get; set; }

        public string PostNr { get; set; }

        public string ByNavn { get; set; }

        public string EjendomType { get; set; }

        public string AnlaegsNumre { get; set; }

        public int SelskabNr { get; set; }

        /// <summary>
        /// SelskabNr and EjendomNr are separate ints. Nothing here keeps them in step with
        /// EjendomStreng.
        /// </summary>
        public int EjendomNr { get; set; }
    }
}
