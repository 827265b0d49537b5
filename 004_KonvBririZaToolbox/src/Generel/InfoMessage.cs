/*
 * Carries one message's severity, title, text and number, as collected by InfoMessages.
 */
namespace KonvBririZaToolbox.Generel
{
    public class InfoMessage
    {
        public InfoMessageType InfoType { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public int MessageInt { get; set; }
    }
}
