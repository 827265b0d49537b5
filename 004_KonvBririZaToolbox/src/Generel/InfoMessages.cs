/*
 * Collects InfoMessage entries in a list. The four Add methods differ only in the severity they
 * stamp on the entry. HasError then scans the whole list, so callers can add freely and decide
 * afterwards.
 */
using System.Collections.Generic;
using System.Linq;

namespace KonvBririZaToolbox.Generel
{
    public class InfoMessages : List<InfoMessage>
    {
        /// <summary>
        /// An omitted messageint is stored as -1, in this method and in the other three Add
        /// methods.
        /// </summary>
        public void AddError(string title, string message, int messageint = -1)
        {
            Add(new InfoMessage { InfoType = InfoMessageType.ImtError, Title = title, Message = message, MessageInt = messageint });
        }

        public void AddWarning(string title, string message, int messageint = -1)
        {
            Add(new InfoMessage { InfoType = InfoMessageType.ImtWarning, Title = title, Message = message, MessageInt = messageint });
        }

        public void AddInformation(string title, string message, int messageint = -1)
        {
            Add(new InfoMessage { InfoType = InfoMessageType.ImtInformation, Title = title, Message = message, MessageInt = messageint });
        }

        public void AddSucces(string title, string message, int messageint = -1)
        {
            Add(new InfoMessage { InfoType = InfoMessageType.ImtSucces, Title = title, Message = message , MessageInt =  messageint});
        }

        public bool HasError()
        {
            // Returns false on an empty list, and warnings alone never make it true.
            return this.Any(e => e.InfoType == InfoMessageType.ImtError);
        }
    }
}
