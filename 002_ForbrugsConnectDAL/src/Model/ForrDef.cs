/*
 * Plain data holder. The RTF descriptions and ForrDefArkiv are raw byte arrays, while ForrDefXml
 * keeps its content as a string.
 */
namespace ForbrugsConnectDAL.Model {
    public class ForrDef {
        public int ForrDefId { get; set; }
        public string Navn { get; set; }
        public int ForretningsGang { get; set; }
        public byte[] BeskrivelseStartRtf { get; set; }
        public byte[] BeskrivelseSlutRtf { get; set; }

        public byte[] ForrDefArkiv { get; set; }
        
        public string ForrDefXml { get; set; }
    }
}
