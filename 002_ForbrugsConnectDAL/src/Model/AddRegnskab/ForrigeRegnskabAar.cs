/*
 * Plain data holder pairing a Navn string with an integer RegnskabId.
 */
namespace ForbrugsConnectDAL.Model.AddRegnskab
{
    public class ForrigeRegnskabAar
    {
        public string Navn { get; set; }

        public int RegnskabId { get; set; }
    }
}
