/*
 * Collection of a folder's items, typed as object because one folder can hold several item kinds.
 * It raises ItemAdd and ItemRemove and offers string-filter search, restriction and sorting.
 */
using Ixledor.Integrations.Microsoft.Outlook.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Args;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    /// <summary>
    /// Inherits both the non-generic IBaseObjectEnumerable and the object-typed generic form.
    /// </summary>
    public interface IItems : IBaseObjectEnumerable, IBaseObjectEnumerable<object>
    {
        event EventHandler<ItemEventArgs> ItemAdd;
        event EventHandler ItemRemove;
        string FolderName { get; }
        bool IncludeRecurrences { get; set; }

        object Find(string filter);
        /// <summary>
        /// Typed search bounded by optional from and to times, filtered by read option and sorted
        /// by direction. It yields at most maxCount items, which is 1000 when the argument is
        /// omitted.
        /// </summary>
        IEnumerable<TEntryItem> Find<TEntryItem>(DateTime? fromDateTime, DateTime? toDateTime, MailReadOption mailReadOptions, ListSortDirection listSortDirection, bool isExtendedLog, int maxCount = 1000) where TEntryItem : IBaseExtendedEntryItem;
        /// <summary>
        /// Takes no filter, so it relies on state left by an earlier Find call on the same
        /// collection.
        /// </summary>
        object FindNext();
        /// <summary>
        /// Returns a new IItems instead of filtering this one in place.
        /// </summary>
        IItems Restrict(string filter);
        bool Sort(string property, ListSortDirection listSortDirection = ListSortDirection.Ascending);
    }
}
