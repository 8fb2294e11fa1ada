/*
 * Event data carrying a new mail's entry id string, fixed at construction.
 */
using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Args
{
    public class NewMailExEventArgs : EventArgs
    {
        internal NewMailExEventArgs(string entryId)
        {
            this.EntryId = entryId;
        }

        public string EntryId { get; }
    }
}
