/*
 * Plain data holder pairing an integer KodeId with its KodeTekst.
 */
namespace ForbrugsConnectDAL.Model.AddRegnskab
{
    public class RegnskabType
    {
        public int KodeId { get; set; }

        public string KodeTekst { get; set; }
    }
}
