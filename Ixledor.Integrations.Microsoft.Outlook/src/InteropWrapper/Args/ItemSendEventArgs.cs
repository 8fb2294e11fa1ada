/*
 * Event data for sending an item: the COM item and application go to the base class, plus a Cancel
 * flag.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Args
{
    public class ItemSendEventArgs : ItemEventArgs
    {
        internal ItemSendEventArgs(Object comItem, IApplication application, bool cancel) : base(comItem, application)
        {
            this.Cancel = cancel;
        }

        /// <summary>
        /// Writable, so handlers can change the value given at construction.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
