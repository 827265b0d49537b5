/*
 * Plain property holder pairing an Art value with its KontoTekst.
 */
namespace ForbrugsConnectDAL.Model
{
    public class FinKtoPlanArt
    {
        public string Art { get; set; }
        public string KontoTekst { get; set; }
    }
}
