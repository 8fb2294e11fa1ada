/*
 * Event data holding the wrapped inspector given when the event is raised; the internal
 * constructor means only this assembly creates it.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Args
{
    public class NewInspectorEventArgs : EventArgs
    {
        internal NewInspectorEventArgs(IInspector inspector)
        {
            this.Inspector = inspector;
        }

        public IInspector Inspector { get; }
    }
}
