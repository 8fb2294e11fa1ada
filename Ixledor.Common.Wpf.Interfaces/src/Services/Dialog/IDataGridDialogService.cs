/*
 * Adds to IBaseDialogService column management, plus saving, loading and deleting column sets
 * keyed by a Guid.
 */
using Ixledor.Common.Wpf.Interfaces.BusinessObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Common.Wpf.Interfaces.Services.Dialog
{
    public interface IDataGridDialogService : IBaseDialogService
    {
        /// <summary>
        /// Has the same signature as IDataGridColumnSettingsManagement.ManageGridColumns, though
        /// this interface does not inherit that one.
        /// </summary>
        bool ManageGridColumns(IEnumerable<IColumnItem> columns);

        bool SaveColumns(Guid id, IEnumerable<IColumnItem> columns);

        IList<IColumnItem> GetColumns(Guid id);

        bool DeleteEntry(Guid id);
    }
}
