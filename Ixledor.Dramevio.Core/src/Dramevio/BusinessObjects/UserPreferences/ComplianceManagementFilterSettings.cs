/*
 * Filter state made of inclusion flags, placement status choices, id lists and a created date
 * range, persisted as JSON. GetJson serializes the whole object, and UpdateParameters reads a JSON
 * string back into a separate instance and copies it in through the base class.
 * IsSubmissionsIncluded acts as a master switch that clears the six stage flags when turned off.
 * The two date selection flags fill in default dates around today, and DateInRange tests a created
 * date against those dates. DoInitialize runs the base reset and then restores this class's
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.FeatureSettingGuids;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    [DataContract]
    public class ComplianceManagementFilterSettings
        : BaseReportSelectParameters
        , IComplianceManagementFilterSettings
    {
        #region member variables

        /// <summary>
        /// Both placement kinds start included, while compliant records and each submission stage
        /// start excluded in the fields; the constructor then turns IncludeSubmissions on.
        /// </summary>
        private bool _includeIntervalChargedPlacements = true;
        private bool _includeFixedFeePlacements = true;
        private bool _includeCompliantRecords;

        private bool _includeJobOffers;
        private bool _includeInterviews;
        private bool _includeSubmissions;
        private bool _includeLonglist;
        private bool _includeShortlist;
        private bool _includeApplications;
        private PlacementWorkingTypeFilterStatus _fixedFeePlacementStatus;
        private List<int> _jobFunctionListItemIds;
        private List<int> _industryListItemIds;
        private List<int> _businessTypeListItemIds;
        /// <summary>
        /// This list starts as an empty list; the three list item id lists stay null until
        /// assigned, which is why DoInitialize clears them with a null-conditional call.
        /// </summary>
        private List<int> _selectedUserIdList = new List<int>();
        /// <summary>
        /// Starts at Completed, so the constructor's later assignment of the same value returns
        /// early in the setter and raises no notification.
        /// </summary>
        private PlacementWorkingTypeFilterStatus _intervalChargedPlacementStatus = PlacementWorkingTypeFilterStatus.Completed;
        private bool _isCreatedFromDateSelected;
        private bool _isCreatedToDateSelected;
        /// <summary>
        /// Backs the master switch for the submission stages; starts true.
        /// </summary>
        private bool _isSubmissionsIncluded = true;

        #endregion member variables

        #region constructors

        public ComplianceManagementFilterSettings()
        {
            SetGuid(FeatureSettingGuid.ComplianceHub);
            // IncludeSubmissions goes through its setter and changes from false to true, so this
            // raises its notification; IncludeRequests is a plain auto-property and raises none.
            this.IncludeSubmissions = true;
            IncludeRequests = true;
            this.IntervalChargedPlacementStatus = PlacementWorkingTypeFilterStatus.Completed;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Auto-property with no DataMember attribute and no change notification, unlike the flags
        /// below.
        /// </summary>
        public bool IncludeRequests { get; set; }

        [DataMember(Name = "IsSubmissionsIncluded")]
        public bool IsSubmissionsIncluded
        {
            get
            {
                return this._isSubmissionsIncluded;
            }
            set
            {
                if (_isSubmissionsIncluded == value)
                {
                    return;
                }

                _isSubmissionsIncluded = value;
                // Turning the switch off clears the six stage flags through their setters. Each
                // raises its own notification if it was on, and those fire before the switch's own
                // notification. Turning it back on restores none of them, so the stages must be
                // set again.
                if (!value)
                {
                    IncludeApplications = false;
                    IncludeLonglist = false;
                    IncludeShortlist = false;
                    IncludeSubmissions = false;
                    IncludeInterviews = false;
                    IncludeJobOffers = false;
                }
                OnPropertyChanged(nameof(IsSubmissionsIncluded));
            }
        }

        [DataMember(Name = "IncludeApplications")]
        public bool IncludeApplications
        {
            get
            {
                return this._includeApplications;
            }
            set
            {
                // Like the other Include and status setters in this class, an equal value returns
                // before OnPropertyChanged, so bindings are only told of real changes.
                if (_includeApplications == value)
                {
                    return;
                }

                _includeApplications = value;
                OnPropertyChanged(nameof(IncludeApplications));
            }
        }

        [DataMember(Name = "IncludeLonglist")]
        public bool IncludeLonglist
        {
            get
            {
                return this._includeLonglist;
            }
            set
            {
                if (_includeLonglist == value)
                {
                    return;
                }

                _includeLonglist = value;
                OnPropertyChanged(nameof(IncludeLonglist));
            }
        }

        [DataMember(Name = "IncludeShortlist")]
        public bool IncludeShortlist
        {
            get
            {
                return this._includeShortlist;
            }
            set
            {
                if (_includeShortlist == value)
                {
                    return;
                }

                _includeShortlist = value;
                OnPropertyChanged(nameof(IncludeShortlist));
            }
        }

        [DataMember(Name = "IncludeSubmissions")]
        public bool IncludeSubmissions
        {
            get
            {
                return this._includeSubmissions;
            }
            set
            {
                if (_includeSubmissions == value)
                {
                    return;
                }

                _includeSubmissions = value;
                OnPropertyChanged(nameof(IncludeSubmissions));
            }
        }

        [DataMember(Name = "IncludeInterviews")]
        public bool IncludeInterviews
        {
            get
            {
                return this._includeInterviews;
            }
            set
            {
                if (_includeInterviews == value)
                {
                    return;
                }

                _includeInterviews = value;
                OnPropertyChanged(nameof(IncludeInterviews));
            }
        }

        [DataMember(Name = "IncludeJobOffers")]
        public bool IncludeJobOffers
        {
            get
            {
                return this._includeJobOffers;
            }
            set
            {
                if (_includeJobOffers == value)
                {
                    return;
                }

                _includeJobOffers = value;
                OnPropertyChanged(nameof(IncludeJobOffers));
            }
        }

        [DataMember(Name = "IncludeFixedFeePlacements")]
        public bool IncludeFixedFeePlacements
        {
            get
            {
                return this._includeFixedFeePlacements;
            }
            set
            {
                if (_includeFixedFeePlacements == value)
                {
                    return;
                }

                _includeFixedFeePlacements = value;
                OnPropertyChanged(nameof(IncludeFixedFeePlacements));
            }
        }

        [DataMember(Name = "IncludeIntervalChargedPlacements")]
        public bool IncludeIntervalChargedPlacements
        {
            get
            {
                return this._includeIntervalChargedPlacements;
            }
            set
            {
                if (_includeIntervalChargedPlacements == value)
                {
                    return;
                }

                _includeIntervalChargedPlacements = value;
                OnPropertyChanged(nameof(IncludeIntervalChargedPlacements));
            }
        }

        [DataMember(Name = "IncludeCompliantRecords")]
        public bool IncludeCompliantRecords
        {
            get { return this._includeCompliantRecords; }
            set
            {
                if (_includeCompliantRecords == value)
                {
                    return;
                }

                _includeCompliantRecords = value;
                OnPropertyChanged(nameof(IncludeCompliantRecords));
            }
        }

        [DataMember(Name = "FixedFeePlacementStatus")]
        public PlacementWorkingTypeFilterStatus FixedFeePlacementStatus
        {
            get
            {
                return this._fixedFeePlacementStatus;
            }
            set
            {
                if (_fixedFeePlacementStatus == value)
                {
                    return;
                }

                _fixedFeePlacementStatus = value;
                OnPropertyChanged(nameof(FixedFeePlacementStatus));
            }
        }

        [DataMember(Name = "IntervalChargedPlacementStatus")]
        public PlacementWorkingTypeFilterStatus IntervalChargedPlacementStatus
        {
            get
            {
                return this._intervalChargedPlacementStatus;
            }
            set
            {
                if (_intervalChargedPlacementStatus == value)
                {
                    return;
                }

                _intervalChargedPlacementStatus = value;
                OnPropertyChanged(nameof(IntervalChargedPlacementStatus));
            }
        }

        [DataMember(Name = "SelectedUserIdList")]
        public List<int> SelectedUserIdList
        {
            get
            {
                return this._selectedUserIdList;
            }
            // There is no equality check, so any assignment, even of the same list, raises the
            // notification; changing the list's contents raises nothing.
            set
            {
                _selectedUserIdList = value;
                OnPropertyChanged(nameof(SelectedUserIdList));
            }
        }

        /// <summary>
        /// Plain auto-properties with no DataMember attribute and no notification; the date
        /// selection setters and DoInitialize write them.
        /// </summary>
        public DateTime? CreatedFromDate { get; set; }
        public DateTime? CreatedToDate { get; set; }

        [DataMember(Name = "JobFunctionListItemIds")]
        public List<int> JobFunctionListItemIds
        {
            get
            {
                return this._jobFunctionListItemIds;
            }
            set
            {
                _jobFunctionListItemIds = value;
                OnPropertyChanged(nameof(JobFunctionListItemIds));
            }
        }

        /// <summary>
        /// The DataMember name is singular while the property name is plural, so serialization that
        /// follows DataMember names writes this list under the singular name.
        /// </summary>
        [DataMember(Name = "IndustryListItemId")]
        public List<int> IndustryListItemIds
        {
            get
            {
                return this._industryListItemIds;
            }
            set
            {
                _industryListItemIds = value;
                OnPropertyChanged(nameof(IndustryListItemIds));
            }
        }

        [DataMember(Name = "BusinessTypeListItemIds")]
        public List<int> BusinessTypeListItemIds
        {
            get
            {
                return this._businessTypeListItemIds;
            }
            set
            {
                _businessTypeListItemIds = value;
                OnPropertyChanged(nameof(BusinessTypeListItemIds));
            }
        }

        public bool IsCreatedFromDateSelected
        {
            get
            {
                return this._isCreatedFromDateSelected;
            }

            set
            {
                this._isCreatedFromDateSelected = value;

                // Ticking uses CreatedToDate when it is set and before today, otherwise today, so
                // the new from date never falls after an earlier to date; unticking clears it.
                // With the to date three days ago, from becomes that day; with no to date, from
                // becomes today. There is no equality check, so every assignment resets the date.
                this.CreatedFromDate = this._isCreatedFromDateSelected ? this.CreatedToDate != null && this.CreatedToDate < DateTime.Today ? this.CreatedToDate : DateTime.Today : default(DateTime?);
                this.OnPropertyChanged(nameof(this.IsCreatedFromDateSelected));
            }
        }

        public bool IsCreatedToDateSelected
        {
            get
            {
                return this._isCreatedToDateSelected;
            }

            set
            {
                this._isCreatedToDateSelected = value;

                // This mirrors the from rule. A from date later than today is reused, otherwise
                // today is used, so to never falls before a later from; unticking clears it. With
                // from set a week ahead, to becomes that same day.
                this.CreatedToDate = this._isCreatedToDateSelected ? this.CreatedFromDate != null && this.CreatedFromDate > DateTime.Today ? this.CreatedFromDate : DateTime.Today : default(DateTime?);
                this.OnPropertyChanged(nameof(this.IsCreatedToDateSelected));
            }
        }

        #endregion properties

        /// <summary>
        /// Checks the given date against the user's chosen created from-to date range
        /// </summary>
        /// <param name="createdDate" >The date value for the datetime field</param>
        /// <returns>Whether the param is included by the user's chosen from-to date range</returns>
        public bool DateInRange(DateTime? createdDate)
        {
            // With no bounds set every date passes, a null one included.
            if (this.CreatedFromDate == null && this.CreatedToDate == null)
            {
                return true;
            }

            // A record without a date cannot be placed within a set range, so it is excluded.
            if (createdDate == null)
            {
                return false;
            }

            // The time of day is dropped, so a record created mid-afternoon on the to day still
            // passes when the bound is that day at midnight, as DateTime.Today gives. Both bounds
            // are inclusive.
            var effectiveDate = createdDate.Value.Date;

            // Each bound is checked for null first because comparing with a null nullable DateTime
            // yields false, which would exclude every record whenever only one bound is set.
            return (this.CreatedFromDate == null || effectiveDate >= this.CreatedFromDate)
                   && (this.CreatedToDate == null || effectiveDate <= this.CreatedToDate);
        }

        protected override string GetJson()
        {
            // Supplies the base class with the JSON form of this whole object.
            return JsonConvertHelper.Serialise(this);
        }

        protected override void UpdateParameters(string jsonString, bool keepDates)
        {
            // Reads the JSON into a separate instance rather than into this object. It then copies
            // from that instance through the base CloneParams, passing keepDates on unchanged.
            var preferences = JsonConvertHelper.Deserialise<ComplianceManagementFilterSettings>(jsonString);
            CloneParams(preferences, keepDates);
        }

        protected override void DoInitialize()
        {
            // The base reset runs first, then this class restores its own defaults.
            base.DoInitialize();

            // Existing lists are cleared in place and null ones are skipped; the list objects stay
            // the same, so no property notification is raised for them.
            JobFunctionListItemIds?.Clear();
            IndustryListItemIds?.Clear();
            BusinessTypeListItemIds?.Clear();
            SelectedUserIdList?.Clear();
            CreatedFromDate = null;
            CreatedToDate = null;
            // The switch is set before the stages because turning it on restores no stage flags;
            // the explicit assignments that follow set each stage default.
            IsSubmissionsIncluded = true;
            IncludeSubmissions = true;
            IncludeRequests = true;
            IncludeApplications = false;
            IncludeLonglist = false;
            IncludeShortlist = false;
            IncludeInterviews = false;
            IncludeJobOffers = false;
            IntervalChargedPlacementStatus = PlacementWorkingTypeFilterStatus.Completed;
            // Fixed fee placements reset to All, while interval charged placements reset to
            // Completed.
            FixedFeePlacementStatus = PlacementWorkingTypeFilterStatus.All;

            // The dates were just set to null, so both selections become false. Their setters
            // write null to the dates again and raise notifications for the selections.
            this.IsCreatedFromDateSelected = this.CreatedFromDate != null;
            this.IsCreatedToDateSelected = this.CreatedToDate != null;
        }
    }
}
