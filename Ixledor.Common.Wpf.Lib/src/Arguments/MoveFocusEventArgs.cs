using System;
using Ixledor.Common.Wpf.Interfaces.Arguments;

namespace Ixledor.Common.Wpf.Lib.Arguments
{
    public class MoveFocusEventArgs : EventArgs, IMoveFocusEventArgs
    {
        public MoveFocusEventArgs(string focusedProperty)
        {
            FocusedProperty = focusedProperty;
        }

        public string FocusedProperty { get; }
    }
}
