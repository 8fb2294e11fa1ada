using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Wpf.Lib.ViewModels;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;
using Ixledor.Dramevio.Interfaces.Currencies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Currencies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Placements;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    /// <summary> The base search input view model. </summary>
    public interface IBaseSearchInputViewModel : INotifyDataErrorInfo
    {
        /// <summary> A input view was changed. </summary>
        event EventHandler<BaseViewModel> InputViewModelChanged;

        /// <summary>
        /// Assignee options; SelectedAssigneeMethod should be one of these.
        /// </summary>
        IEnumerable<ISearchAssigneeTypeViewModel> AssigneeMethods { get; set; }

        /// <summary>
        /// The parameters the input fields read and write.
        /// </summary>
        IBaseSearchParameters Item { get; }

        ObservableCollection<ChargePaymentInterval> PaymentIntervals { get; }

        /// <summary>
        /// Kept so the input panel can return to the same scroll position.
        /// </summary>
        double SearchInputScrollOffset { get; set; }

        ISearchAssigneeTypeViewModel SelectedAssigneeMethod { get; set; }

        /// <summary>
        /// Null leaves the payment interval out of the search.
        /// </summary>
        ChargePaymentInterval? SelectedPaymentInterval { get; set; }

        CommonBusinessObjectListViewModel<ICurrency, ICurrencyManager> SingleCurrencyViewModel { get; }

        SearchTermsOption TermOption { get; set; }

        /// <summary> The search query can be saved </summary>
        /// <value> The search definition. </value>
        string SearchDefinition { get; }

        /// <summary> Gets or sets a value indicating whether this object is radar. </summary>
        /// <value> true if this object is radar, false otherwise. </value>
        bool IsRadar { get; set; }

        /// <summary> Gets or sets width of the radar text box. </summary>
        /// <value> The width of the radar text box. </value>
        double RadarTextBoxWidth { get; set; }

        /// <summary> Gets the selected status list view models. </summary>
        /// <value> The selected status list view models. </value>
        ObservableCollection<ISearchSelectedItemDetailsViewModel> SelectedStatusListViewModels { get; }

        /// <summary> Gets the selected career level list view models. </summary>
        /// <value> The selected career level list view models. </value>
        ObservableCollection<ISearchSelectedItemDetailsViewModel> SelectedCareerLevelListViewModels { get; }

        /// <summary> Gets the selected created by list view models. </summary>
        /// <value> The selected created by list view models. </value>
        ObservableCollection<ISearchSelectedItemDetailsViewModel> SelectedCreatedByListViewModels { get; }

        /// <summary> Gets the selected industry list view models. </summary>
        /// <value> The selected industry list view models. </value>
        ObservableCollection<ISearchSelectedItemDetailsViewModel> SelectedIndustryListViewModels { get; }

        /// <summary> Gets the selected business type list view models. </summary>
        /// <value> The selected business type list view models. </value>
        ObservableCollection<ISearchSelectedItemDetailsViewModel> SelectedBusinessTypeListViewModels { get; }

        /// <summary> Gets the selected job function list view models. </summary>
        /// <value> The selected job function list view models. </value>
        ObservableCollection<ISearchSelectedItemDetailsViewModel> SelectedJobFunctionListViewModels { get; }

        /// <summary>
        /// Selected access groups, kept in the same form as the other selected lists.
        /// </summary>
        ObservableCollection<ISearchSelectedItemDetailsViewModel> SelectedAccessGroupListViewModels { get; }

        /// <summary>
        /// Null leaves the archive state out of the search.
        /// </summary>
        SearchArchiveState? ArchiveState { get; set; }

        /// <summary>
        /// Archived date range; either end may be null.
        /// </summary>
        DateTime? ArchivedFromDate { get; set; }

        DateTime? ArchivedToDate { get; set; }

        /// <summary>
        /// Used by date pickers when laying out weeks.
        /// </summary>
        DayOfWeek FirstDayOfWeek { get; }

        ICommand SearchActionCommand { get; }

        ICommand UserSelectCommand { get; }

        IMultiSelectOptionControlViewModel BusinessTypeListItemsViewModel { get; }

        IMultiSelectOptionControlViewModel IndustryTypeListItemsViewModel { get; }

        IMultiSelectOptionControlViewModel PlacementStatusItemsViewModel { get; }

        IMultiSelectOptionControlViewModel StatusesMultiSelectViewModel { get; }

        /// <summary> Resets the applications search options to the default values. </summary>
        bool ResetCriteria();

        /// <summary>
        /// Fills the input fields from a saved definition string, the form exposed by
        /// SearchDefinition.
        /// </summary>
        void AssignParametersFromDefinition(string definition);
    }
}
