using System.Diagnostics;
using System.Windows.Forms;

namespace KonvToolbox
{
    public static class EventLogHandler
    {
        /// <summary>
        /// Writes to the Application event log under the program's name; throws where the log
        /// cannot be written, so callers can fall back to a file.
        /// </summary>
        public static void WriteToEventLog(string message, EventLogEntryType type)
        {
            EventLog.WriteEntry(Application.ProductName, message, type);
        }
    }
}
