/*
 * Marks as obsolete a dialog service whose FindApplicant call takes FindApplicantArgs and an
 * IDataProxy and returns a bool, so every reference draws a warning.
 */
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Wpf.Interfaces.Services.Dialog;
using System;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.Services.Dialog
{
    [Obsolete("No longer required")]
    public interface IApplicantDialogService : IBaseDialogService
    {
        bool FindApplicant(FindApplicantArgs args, IDataProxy dataProxy);
    }
}
