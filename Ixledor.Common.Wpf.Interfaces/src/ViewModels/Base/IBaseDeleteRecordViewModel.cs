/*
 * Declares a view model that raises Actioned with RecordDeletionArgs.
 */
using Ixledor.Common.Lib.Arguments;
using System;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels.Base
{
    public interface IBaseDeleteRecordViewModel : IBaseViewModel
    {
        event EventHandler<RecordDeletionArgs> Actioned;
    }
}
