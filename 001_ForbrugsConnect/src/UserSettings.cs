/*
 * Holds the per-user options that SettingsSerializer writes to and reads from XML: AarTilbage is
 * an int and the others are CData.
 */
using KonvToolbox;

namespace ForbrugsConnect
{
    public class UserSettings
    {
        public int AarTilbage { get; set; }
        public CData GrafType { get; set; }
        public CData LayoutTema { get; set; }
        public CData FensaRexServer { get; set; }
        public CData Protocol { get; set; }
        public CData Language { get; set; }
    }
}
