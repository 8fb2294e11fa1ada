/*
 * Holds an ICommand set through SetCommand; Dispose only sets Command back to null.
 */
using System;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.CustomControls.Commands
{
    public class CommandContainer : IDisposable
    {
        public ICommand Command
        {
            get;
            private set;
        }

        public void Dispose()
        {
            Command = null;
        }

        public void SetCommand(ICommand command)
        {
            Command = command;
        }

    }
}
