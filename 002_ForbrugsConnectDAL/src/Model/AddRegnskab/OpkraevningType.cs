/*
 * Plain data holder in which OpkrTypeNr is a string, not a number.
 */
namespace ForbrugsConnectDAL.Model.AddRegnskab
{
    public class OpkraevningType
    {
        public string Navn { get; set; }

        public string OpkrTypeNr { get; set; }
    }
}
