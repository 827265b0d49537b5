/*
 * Plain data holder pairing a Metode text with an integer KodeId.
 */
namespace ForbrugsConnectDAL.Model.AddRegnskab
{
    public class Opgoerelsesmetode
    {
        public string Metode { get; set; }

        public int KodeId { get; set; }
    }
}
