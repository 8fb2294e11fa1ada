/*
 * Declares a message dialog overloaded for a .NET Exception or an IMessage, each returning a bool.
 */
using Ixledor.Common.Lib.Messaging;
using System;

namespace Ixledor.Common.Wpf.Interfaces.Services.Dialog
{
    public interface IExceptionMessageDialogService
    {
        bool ExceptionMessage(Exception exception);

        bool ExceptionMessage(IMessage message);
    }
}
