/*
 * Plain data holder of four integer fields, each zero until set.
 */
namespace ForbrugsConnectDAL.Model
{
    public class LejemaalModel
    {
        public int SelskabNr { get; set; }
        public int EjendomNr { get; set; }
        public int Rum { get; set; }
        public int Etage { get; set; }
    }
}
