/*
 * Declares a Changed event whose argument is any object.
 */
using System;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels
{
    public interface ISimpleNotifyChange
    {
        event EventHandler<object> Changed;
    }
}
