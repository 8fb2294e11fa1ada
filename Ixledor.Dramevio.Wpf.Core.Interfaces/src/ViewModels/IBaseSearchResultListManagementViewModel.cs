using System.Collections.Generic;
using System.Windows.Input;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.CsvExporter.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    /// <summary> Manages input for and interacting with the record search results. </summary>
    public interface IBaseSearchResultListManagementViewModel
    {
        /// <summary> Gets the command to show the list of search results (used for the search map view context menu). </summary>
        /// <value> The open record command. </value>
        ICommand OpenRecordCommand { get; }

        /// <summary>
        /// Shows the result list with the main record selected.
        /// </summary>
        ICommand ShowListWithMainRecordCommand { get; }

        ICommand SetSelectedRecordStatusCommand { get; }

        ICommand CloseListCommand { get; }

        /// <summary>
        /// Unit used for distances shown with results.
        /// </summary>
        Measurement UnitOfMeasurement { get; set; }

        int SelectedRecordId { get; }

        int FirstRecordId { get; }

        int LastRecordId { get; }

        IEnumerable<IMenuItemViewModel> OptionMenuItems { get; }

        bool IsRecordsSelected { get; }

        /// <summary> Gets identifier of the currently selected table. </summary>
        /// <value> Identifier of the table id. </value>
        DramevioTableId TableId { get; }

        IBaseSearchResultItem SelectedRecord { get; }

        bool HasSelection { get; }

        bool HasPaging { get; }

        /// <summary>
        /// Page count used with SelectedPage when HasPaging is true.
        /// </summary>
        int TotalNumberOfPages { get; }

        int SelectedPage { get; set; }

        int PagingTotalRecord { get; set; }

        /// <summary>
        /// Total before flag filters; PagingTotalRecord is the filtered total.
        /// </summary>
        int UnfilteredPagingTotalRecord { get; set; }

        int TotalRecordsInDatabase { get; set; }

        /// <summary>
        /// Share of TotalRecordsInDatabase matched by the search.
        /// </summary>
        decimal PercentageOfDatabase { get; }

        int CurrentSearchId { get; }

        int SearchTableNumber { get; }

        bool OpenSelectedRecord { get; set; }

        /// <summary>
        /// Identifier of the column results are sorted by.
        /// </summary>
        int GetSortColumnId { get; }

        int GetSortOrder { get; }

        bool IsPoppedOut { get; set; }

        /// <summary> Gets the selected record identifier list. </summary>
        /// <returns> The selected record identifier list. </returns>
        IEnumerable<int> GetSelectedRecordIdList();

        /// <summary>
        /// Gets the selected record identifier for the requested table.
        /// </summary>
        int GetSelectRecordId(DramevioTableId requiredTableId);

        /// <summary>
        /// Selected identifiers for the table; allowDup admits repeats, and searchFlags with
        /// flagsOption filter the selection by flag.
        /// </summary>
        IEnumerable<int> GetSelectedRecordIdListForTableId(
            DramevioTableId tableId,
            SearchMenuItemType menuType,
            bool allowDup,
            List<SearchResultStatus> searchFlags,
            SearchValueType? flagsOption);

        /// <summary> Adds a menu option. </summary>
        /// <param name="menuItemViewModel"> The menu item view model. </param>
        void AddMenuOption(IMenuItemViewModel menuItemViewModel);

        void MovePageForward();

        /// <summary>
        /// With selectLast true, the last record on the previous page becomes selected.
        /// </summary>
        void MovePageBack(bool selectLast = false);

        /// <summary>
        /// Returns to page one using the given flag filter list.
        /// </summary>
        void MoveToFirstPage( ISearchListOption pagingFlagsList);

        void SetRecordStatus(SearchResultStatus status);

        void ClearAllFlags();

        void MoveToPreviousRecord();

        void MoveToNextRecord();

        bool CheckCanAddComment(SearchMenuItemType menuType);

        bool CheckCanAddAppointment(SearchMenuItemType menuType);

        /// <summary>
        /// Null when no record can take a comment; the out values describe the record and its
        /// parent.
        /// </summary>
        int? GetCommentSelectRecordId(SearchMenuItemType menuType, out DramevioTableId tableId, out int? parentRecordId, out DramevioTableId? parentTableId, out string recordName);

        /// <summary>
        /// Null when no record can take an appointment; the out values give the person and company.
        /// </summary>
        int? GetAppointmentSelectRecordId(SearchMenuItemType menuType, out DramevioTableId tableId, out Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IPerson person, out string companyName);

        /// <summary>
        /// Links the list to a saved search by its identifier.
        /// </summary>
        void SetSavedSearchId(int id);

        IDataExportCsv GetExporter();
    }
}
