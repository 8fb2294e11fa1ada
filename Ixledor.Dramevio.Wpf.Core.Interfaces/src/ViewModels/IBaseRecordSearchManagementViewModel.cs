using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Template.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Searching.Arguments;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    /// <summary> The view model for managing searching for a specific table. </summary>
    public interface IBaseRecordSearchManagementViewModel : IBaseViewModel
    {
        /// <summary>
        /// Raised after a search has been run.
        /// </summary>
        event EventHandler AfterRun;

        /// <summary>
        /// The flag is passed along with the save notification.
        /// </summary>
        event EventHandler<bool> AfterSave;

        string SearchParameterString { get; }

        bool IsLoadedSearch { get; }

        /// <summary>
        /// True when SourceSearchId holds a value.
        /// </summary>
        bool HasSourceSearchId { get; }

        /// <summary>
        /// Null unless an existing saved search was loaded; see the loadSearchId argument of Run.
        /// </summary>
        int? LoadedSearchId { get; }

        int? SourceSearchId { get; }

        SearchArgs Args { get; }

        event EventHandler Close;

        event EventHandler<IBaseViewModel> InputViewModelChanged;

        /// <summary> Occurs when the record currently being viewed changes. </summary>
        event EventHandler<int?> RecordIdChanged;

        /// <summary>
        /// Carries the map view to be embedded.
        /// </summary>
        event EventHandler<BaseClosableViewModel> ShowEmbeddedMapView;

        bool IsNavigating { get; set; }

        /// <summary>
        /// Null while no record is being viewed.
        /// </summary>
        int? CurrentRecordId { get; }

        IBaseSearchResultListManagementViewModel ListViewModel { get; }

        IBaseViewModel CurrentViewModel { get; }

        ISearchCreationManagementViewModel Parent { get; }

        /// <summary> Gets a value indicating whether Google Maps is available. </summary>
        /// <value> true if Google Maps Available. </value>
        bool IsGoogleMapsAvailable { get; }

        bool IsSaved { get; }

        bool IsNew { get; }

        bool CanSave { get; }

        bool IsRun { get; }

        bool HasBeenSaved { get; set; }

        bool HasSearchCriteria { get; }

        bool HasOtherCriteria { get; }

        /// <summary>
        /// Section of the client the search belongs to.
        /// </summary>
        DramevioSearchArea SearchArea { get; set; }

        bool IsListAvailable { get; set; }

        IEnumerable<ITemplate> Templates { get; }

        ITemplate SelectedTemplate { get; set; }

        bool HasTemplates { get; }

        /// <summary>
        /// Count of Templates; HasTemplates reflects whether there are any.
        /// </summary>
        int TemplateCount { get; }

        SearchOperation SearchOperation { get; set; }

        SearchMode CurrentSearchMode { get; set; }

        string SearchName { get; }

        Ixledor.Dramevio.Interfaces.Common.BusinessObjects.ISearch CurrentSearch { get; }

        IBaseSearchFilterViewModel SearchFilterViewModel { get; }

        DramevioTableId TableId { get; }

        bool CanShowResults { get; }

        bool CanShowInputView { get; }

        bool CanSnapResultsToMainView { get; }

        bool CanShowOnMap { get; }

        bool CanSaveSearch { get; }

        bool CanRun { get; }

        /// <summary>
        /// Terms used for CV text searching; see SendCvTextWordMessage.
        /// </summary>
        IList<string> CvTextSearchTerms { get; }

        /// <summary>
        /// Write-only; the save view model is handed in from outside.
        /// </summary>
        IBaseViewModel SearchSaveViewModel { set; }

        int RecordCount { get; }

        bool IsPopOutOpen { get; set; }

        /// <summary> Indicates if the multi appointment menu should be active </summary>
        /// <remarks> Must use method to check access right level as well </remarks>
        bool IsMultiAppointmentMenu { get; }

        /// <summary> Indicates if the multi comment menu should be active </summary>
        /// <remarks> Must use method to check access right level as well </remarks>
        bool IsMultiCommentMenu { get; }

        /// <summary> Runs the search. </summary>
        /// <param name="searchId"> Identifier for the search. </param>
        /// <param name="loadSearchId"> Search ID when loading an existing saved search. </param>
        void Run(int? searchId = null, int? loadSearchId = null);

        /// <summary>
        /// Returns criteria to their defaults.
        /// </summary>
        void ResetCriteria();

        /// <summary> Move search to selected section </summary>
        void MoveToSelectedSection();

        /// <summary>
        /// Checks whether moving between records is allowed now.
        /// </summary>
        bool CanNavigate();

        /// <summary> Shows the search results. </summary>
        /// <param name="searchId"> (Optional) identifier for the search to use if from a saved search view. </param>
        void ShowResults(int? searchId = null);

        /// <summary> Shows the search input fields. </summary>
        /// <param name="isEditCriteria"> true to is edit criteria. </param>
        void ShowInputView(bool isEditCriteria);

        /// <summary> Snaps the results to the main view. </summary>
        void SnapResultsToMainView();

        /// <summary> Sends CV text word message. </summary>
        /// <param name="clear"> true to clear. </param>
        void SendCvTextWordMessage(bool clear);

        /// <summary> Opens a embedded map view. </summary>
        /// <param name="searchFlags"> List of flags. </param>
        /// <param name="flagsOption"> Include or Exclude option. </param>
        /// <param name="searchResults"> Results after the query has been run. </param>
        /// <param name="menuType"> Menu type to read or write tags </param>
        bool ShowOnMap(List<SearchResultStatus> searchFlags, SearchValueType? flagsOption, ICollection<ISearchIdResult> searchResults, SearchMenuItemType menuType);

        /// <summary> Saves the search. </summary>
        /// <param name="asNew"> true to as new. </param>
        /// <param name="isSnapped"> true to keep results snapped to the main top level </param>
        void SaveTheSearch(bool asNew, bool isSnapped);

        /// <summary> Select flag filtering applied to the current search results. </summary>
        void SelectFlagFiltering(ISearchCreationManagementViewModel parentViewModel);

        /// <summary>
        /// Triggers the opening of a record currently open in the view model
        /// </summary>
        /// <param name="requiredTableId">Optional parameter, defaults to passing the current data grid view table Id</param>
        void GoToSelectedRecord(DramevioTableId requiredTableId = default(DramevioTableId));

        /// <summary> Fill template dropdown </summary>
        /// <param name="selectTemplateId"> (Optional) Selected id </param>
        /// <param name="reload"> (Optional) flag to force a reload </param>
        void FillTemplates(int? selectTemplateId = null, bool reload = false);

        /// <summary> Clean up. </summary>
        void CleanUpForClose();

        /// <summary> Search name changed. </summary>
        /// <param name="newName"> The new name of the search. </param>
        void SearchNameChanged(string newName);

        /// <summary> Informs that the record count has been updated. </summary>
        void SearchRecordCountChanged();
    }
}
