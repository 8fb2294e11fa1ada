/*
 * Declares an event raised with IMoveFocusEventArgs, which names the property a focus move refers
 * to.
 */
using Ixledor.Common.Wpf.Interfaces.Arguments;
using System;

namespace Ixledor.Common.Wpf.Interfaces.Helpers
{
    public interface IFocusMover
    {
        event EventHandler<IMoveFocusEventArgs> MoveFocus;
    }
}
