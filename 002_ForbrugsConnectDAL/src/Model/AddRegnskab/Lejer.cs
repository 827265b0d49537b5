/*
 * Data holder for five integer identifiers, of which ToString shows only LejemaalNr and LejerNr.
 */
namespace ForbrugsConnectDAL.Model.AddRegnskab
{
    public class Lejer
    {
        public int SelskabNr { get; set; }

        public int EjendomNr { get; set; }

        public int LejemaalNr { get; set; }

        public int LejerNr { get; set; }

        public int LejerId { get; set; }

        /// <summary>
        /// Joins the two with a dash: LejemaalNr 12 and LejerNr 3 give "12-3".
        /// </summary>
        public override string ToString()
        {
            return $"{LejemaalNr}-{LejerNr}";
        }
    }
}
