/*
 * Extends BaseMainRecordUserPermissions with eight placement flags. The first four start true; the
 * four covering timesheets and expenses management, processed timesheet changes, the timesheet
 * report and invoiced retained fees start false. Each setter returns when the value is unchanged
 * and otherwise stores it and calls OnChanged. No setter touches another flag.
 */
using System.Runtime.Serialization;

using Ixledor.Dramevio.Interfaces.Settings.UserPermissions;

namespace Ixledor.Dramevio.BusinessObjects.UserPermissions {
    [DataContract]
    public class PlacementUserPermissions : BaseMainRecordUserPermissions, IPlacementUserPermissions {
        /// <summary>
        /// Serialized under its DataMember name. With DataContractSerializer the true initializer
        /// does not run on deserialization, so an absent member comes back false.
        /// </summary>
        private bool _canUseTempsManagement = true;
        [DataMember(Name = "CanUseTempsManagement")]
        public bool CanUseTempsManagement {
            get {
                return _canUseTempsManagement;
            }
            set {
                if( _canUseTempsManagement == value ) {
                    return;
                }

                _canUseTempsManagement = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// CanChangeFilledBy and CanChangeOwnFilledBy are independent. Setting this flag false
        /// leaves CanChangeOwnFilledBy true.
        /// </summary>
        private bool _canChangeFilledBy = true;
        [DataMember(Name = "CanChangeFilledBy")]
        public bool CanChangeFilledBy {
            get {
                return _canChangeFilledBy;
            }
            set {
                if( _canChangeFilledBy == value ) {
                    return;
                }

                _canChangeFilledBy = value;
                this.OnChanged();
            }
        }

        private bool _canChangeOwnFilledBy = true;
        [DataMember(Name = "CanChangeOwnFilledBy")]
        public bool CanChangeOwnFilledBy {
            get {
                return _canChangeOwnFilledBy;
            }
            set {
                if( _canChangeOwnFilledBy == value ) {
                    return;
                }

                _canChangeOwnFilledBy = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Starts true while CanManageTimesheetsAndExpenses starts false, so a new object has this
        /// flag set and that one cleared. The class does not reconcile the two.
        /// </summary>
        private bool _canViewExpenses = true;
        [DataMember(Name = "CanViewExpenses")]
        public bool CanViewExpenses {
            get {
                return _canViewExpenses;
            }
            set {
                if( _canViewExpenses == value ) {
                    return;
                }

                _canViewExpenses = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Has no initializer, so it starts false. It is the first default-false flag in the class.
        /// </summary>
        private bool _canManageTimesheetsAndExpenses;
        [DataMember(Name = "CanManageTimesheetsAndExpenses")]
        public bool CanManageTimesheetsAndExpenses {
            get {
                return _canManageTimesheetsAndExpenses;
            }
            set {
                if( _canManageTimesheetsAndExpenses == value ) {
                    return;
                }

                _canManageTimesheetsAndExpenses = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// The explicit false equals the type default, so constructed objects and deserialized
        /// objects missing this member agree on false.
        /// </summary>
        private bool _canModifyProcessesTimesheetsAndExpenses = false;
        [DataMember(Name = "CanModifyProcessesTimesheetsAndExpenses")]
        public bool CanModifyProcessesTimesheetsAndExpenses {
            get {
                return _canModifyProcessesTimesheetsAndExpenses;
            }
            set {
                if( _canModifyProcessesTimesheetsAndExpenses == value ) {
                    return;
                }

                _canModifyProcessesTimesheetsAndExpenses = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Separate from the two timesheet flags above; none of the three is derived from another.
        /// </summary>
        private bool _canAccessTimesheetAndExpensesReport;
        [DataMember(Name = "CanAccessTimesheetAndExpensesReport")]
        public bool CanAccessTimesheetAndExpensesReport {
            get {
                return _canAccessTimesheetAndExpensesReport;
            }
            set {
                if( _canAccessTimesheetAndExpensesReport == value ) {
                    return;
                }

                _canAccessTimesheetAndExpensesReport = value;
                this.OnChanged();
            }
        }

        /// <summary>
        /// Defaults to false. The setter accepts either value without checking other flags.
        /// </summary>
        private bool _canModifyInvoicedRetainedFees;
        [DataMember(Name = "CanModifyInvoicedRetainedFees")]
        public bool CanModifyInvoicedRetainedFees {
            get {
                return _canModifyInvoicedRetainedFees;
            }
            set {
                if( _canModifyInvoicedRetainedFees == value ) {
                    return;
                }

                _canModifyInvoicedRetainedFees = value;
                this.OnChanged();
            }
        }
    }
}
