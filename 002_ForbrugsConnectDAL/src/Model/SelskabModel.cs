/*
 * Plain data holder with a single integer SelskabNr, zero by default.
 */
namespace ForbrugsConnectDAL.Model {
    public class SelskabModel {
        public int SelskabNr { get; set; }
    }
}
