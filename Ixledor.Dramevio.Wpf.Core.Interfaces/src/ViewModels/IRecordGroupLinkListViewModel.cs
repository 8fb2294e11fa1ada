using System;
using System.Collections.Generic;
using System.Windows.Input;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.CsvExporter.BusinessObjects;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    /// <summary> The record group view model for record list management. </summary>
    public interface IRecordGroupLinkListViewModel : IBaseViewModel
    {
        /// <summary> Can the records be emailed. </summary>
        bool CanEmail { get; }

        /// <summary> Can the records be submitted to clients. </summary>
        bool CanSubmit { get; }

        /// <summary> Can the records be placed. </summary>
        bool CanPlace { get; }

        /// <summary> Can the personal records be posted to external media. </summary>
        bool IsPostingAvailable { get; }

        /// <summary> Can the records be quick placed. </summary>
        bool CanQuickPlace { get; }

        /// <summary> Return the text Item in the filter. </summary>
        /// <value> The filter text value. </value>
        string FilterText { get; }

        /// <summary> Does list have any selected records </summary>
        /// <value> true if it has selected items. </value>
        bool HasSelectedItems { get; }

        /// <summary> The current shown record group is personal to current user </summary>
        /// <value> true if current group is personal, false if not. </value>
        bool IsPersonalGroup { get; }

        /// <summary> Information about the loaded record group. </summary>
        /// <remarks> Because we can potentially have multiple selected items we need to track the individual ones </remarks>
        int? LastLoadedRecordGroupId { get; }

        /// <summary> Number of records in the list. </summary>
        int RecordCount { get; }

        /// <summary> The Id of the record group </summary>
        /// <value> Identifier of the record group. </value>
        int RecordGroupId { get; }

        /// <summary> Currently selected record object in link list </summary>
        /// <value> The selected item. </value>
        object SelectedItem { get; set; }

        /// <summary> The currently selected record ID </summary>
        /// <value> Identifier of the selected record. </value>
        int? SelectedRecordId { get; }

        /// <summary> List of option for the Email button. </summary>
        /// <value> The Email menu item viewmodels. </value>
        IEnumerable<IMenuItemViewModel> SendMenuItems { get; }

        /// <summary>
        /// Options offered for a new appointment.
        /// </summary>
        IEnumerable<IMenuItemViewModel> NewAppointmentMenuItems { get; }

        bool IsAppointmentMenuOpen { get; set; }

        /// <summary> The Id of the table linked to the RecordGroup </summary>
        /// <value> Identifier of the table. </value>
        DramevioTableId TableId { get; }

        /// <summary> Can the selected record(s) be exported to CSV </summary>
        /// <value> true if records can be exported. </value>
        bool CanExportData { get; }

        /// <summary> Gets a object that can be used as the senders parameter </summary>
        /// <value> Command parameter paramerter </value>
        object SendParameter { get; }

        /// <summary>
        /// Display name for the records in the list.
        /// </summary>
        string RecordName { get; }

        /// <summary> Adds new appointment for a standard record </summary>
        ICommand AddNewAppointmentCommand { get; }

        /// <summary> Gets the command to handle record group actions. </summary>
        /// <value> The manage group action command. </value>
        ICommand ManageGroupActionCommand { get; }

        /// <summary> Gets the command to open a record for the selected link id. </summary>
        /// <value> Command to open an individual record. </value>
        ICommand OpenRecordCommand { get; }

        /// <summary> Gets the command to open the record details card for the selected record. </summary>
        /// <value> The record details card command. </value>
        ICommand RecordActionCommand { get; }

        /// <summary> Gets the command to view the currently selected record. </summary>
        /// <value> The command to view the selected record. </value>
        ICommand ViewRecordCommand { get; }

        /// <summary>
        /// Reloads the list.
        /// </summary>
        ICommand RefreshCommand { get; }

        /// <summary> Is the multi appointment menu availble to be auto opened with data. </summary>
        /// <value> true if if multi appointment menu, false if not. </value>
        bool IsMultiAppointmentMenu { get; }

        /// <summary> Is the option in multi appointment present. </summary>
        /// <value> true if multi option appointment, false if not. </value>
        bool IsMultiOptionAppointment { get; }

        /// <summary>
        /// Can send the selected record TOTPs to the sMS provider to receive an SMS to their mobile
        /// number.
        /// </summary>
        bool IsSmsAvailable { get; }

        /// <summary> Determines if the access group can be sent. </summary>
        /// <returns> true if it can send access group, false if it cannot. </returns>
        bool IsAccessGroupAvailable { get; }

        /// <summary>
        /// Gets a value indicating whether the bulk assign menu can be used.
        /// </summary>
        bool CanBulkAssign { get; }

        /// <summary> Event queue for all listeners interested in RequestRecordCard events. </summary>
        event EventHandler<object> RequestRecordCard;

        /// <summary> Opens a selected record. </summary>
        /// <param name="requiredTableId">Optional parameter, defaults to passing the current data grid view table Id</param>
        void OpenSelectedRecord(DramevioTableId requiredTableId = default(DramevioTableId));

        /// <summary> Refresh the record list. </summary>
        void Refresh(bool reload, bool keepSelectedRecords);

        /// <summary>
        /// Removes the selected records from the group.
        /// </summary>
        void RemoveSelectedRecords();

        /// <summary>
        /// Identifiers of the selected list entries; SelectedRecordIdList gives record identifiers
        /// instead.
        /// </summary>
        List<int> SelectedIdList();

        List<int> SelectedRecordIdList();

        /// <summary>
        /// Shows the selected record's details on the given card.
        /// </summary>
        void UpdateRecordCard(IBaseRecordCardViewModel recordCard);

        /// <summary> Gets the csv exporter for the current record grid settings (example: people in nodes, roles in projects). </summary>
        /// <returns> The exporter. </returns>
        IDataExportCsv GetExporter();

        /// <summary> Used to update the new record count after an appointment has been sent. </summary>
        /// <param name="newRecordsCount"> Number of new records. </param>
        /// <param name="refreshIfNoRecords"> Refresh if there are no records. </param>
        void AddRecordCount(int newRecordsCount, bool refreshIfNoRecords);
    }
}
