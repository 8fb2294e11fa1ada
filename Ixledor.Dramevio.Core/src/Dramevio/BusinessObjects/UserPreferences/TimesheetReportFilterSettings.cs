
/*
 * Holds the filter criteria for the timesheet and expense report, tied to the
 * timesheet-expense-report feature setting. The constructor fills in defaults, and
 * AssignFromSource copies another instance's criteria into this one. Serialization writes only the
 * DataMember members: the id lists, work type, processed and approved statuses, placement group
 * and search ids, the rate and expense flags and the period option. Every date and the range type
 * are IgnoreDataMember, so they are not part of the saved settings.
 */
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.FeatureSettingGuids;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
	[DataContract]
	public class TimesheetReportFilterSettings :
		BasePersistedCriteriaInputParameters<ITimesheetReportFilterSettings>, ITimesheetReportFilterSettings
	{

		/// <summary>
		/// Gives each id list an empty instance and sets the defaults: rates and expenses included,
		/// period-range filtering on the timesheet period, placement work and unapproved status.
		/// </summary>
		public TimesheetReportFilterSettings()
			: base(FeatureSettingGuid.TimesheetExpenseReportSettings)
		{
			this.FilledByUserIdList = new List<int>();
			this.EmploymentTypeListItemIdList = new List<int>();
			this.PlacementFilledByUserGroupIdList = new List<int>();
			this.CreatedByUserIdList = new List<int>();
			this.CreatedByUserGroupIdList = new List<int>();
			this.StatusIdList = new List<int>();
			this.IncludeRates = true;
			this.IncludeExpenses = true;
			this.PeriodOption = TimesheetPeriodFilterOption.TimesheetPeriodRange;
			this.RangeType = TimesheetExpenseRangeType.TimesheetPeriod;
			// The enum is written with its full namespace because, inside this class, the bare
			// name WorkType refers to the nullable property rather than to the enum type.
			this.WorkType = Ixledor.Dramevio.Lib.Jobs.WorkType.Placement;
			this.ApprovedStatus = TimesheetAndExpenseStatus.Unapproved;
		}

		[IgnoreDataMember]
		public DateTime? FromPeriodEndDate { get; set; }

		[IgnoreDataMember]
		public DateTime? ToPeriodEndDate { get; set; }

		[IgnoreDataMember]
		public DateTime? CreatedFromDate { get; set; }

		[IgnoreDataMember]
		public DateTime? CreatedToDate { get; set; }

		/// <summary>
		/// Nullable even though the constructor sets Placement, so AssignFromSource can still copy
		/// a null from its source.
		/// </summary>
		[DataMember(Name = "WorkType")]
		public WorkType? WorkType { get; set; }

		[DataMember(Name = "ProcessedStatus")]
		public TimesheetProcessedStatus ProcessedStatus { get; set; }

		[IgnoreDataMember]
		public DateTime? ProcessedFromDate { get; set; }

		[IgnoreDataMember]
		public DateTime? ProcessedToDate { get; set; }

		[IgnoreDataMember]
		public DateTime? TimesheetPeriodEndDate { get; set; }

		[DataMember(Name = "EmploymentTypeListItemIdList")]
		public List<int> EmploymentTypeListItemIdList { get; set; }

		[DataMember(Name = "PlacementFilledByUserGroupIdList")]
		public List<int> PlacementFilledByUserGroupIdList { get; set; }

		[DataMember(Name = "CreatedByUserIdList")]
		public List<int> CreatedByUserIdList { get; set; }

		[DataMember(Name = "CreatedByUserGroupIdList")]
		public List<int> CreatedByUserGroupIdList { get; set; }

		[DataMember(Name = "StatusIdList")]
		public List<int> StatusIdList { get; set; }

		[DataMember(Name = "FilledByUserIdList")]
		public List<int> FilledByUserIdList { get; set; }

		[DataMember(Name = "PlacementGroupId")]
		public int? PlacementGroupId { get; set; }

		[DataMember(Name = "PlacementSearchId")]
		public int? PlacementSearchId { get; set; }

		[DataMember(Name = "IncludeRates")]
		public bool IncludeRates { get; set; }
		[DataMember(Name = "IncludeExpenses")]
		public bool IncludeExpenses { get; set; }

		[DataMember(Name = "PeriodOption")]
		public TimesheetPeriodFilterOption PeriodOption { get; set; }

		[DataMember(Name = "ApprovedStatus")]
		public TimesheetAndExpenseStatus ApprovedStatus { get; set; }

		[IgnoreDataMember]
		public TimesheetExpenseRangeType RangeType { get; set; }

		/// <summary>
		/// Copies every criterion from another implementation of the interface, including the dates
		/// and range type that serialization skips. Scalars and nullable values are assigned
		/// directly; the id lists are copied below.
		/// </summary>
		public override void AssignFromSource(ITimesheetReportFilterSettings parameters)
        {
			this.FromPeriodEndDate = parameters.FromPeriodEndDate;
			this.ToPeriodEndDate = parameters.ToPeriodEndDate;
			this.CreatedFromDate = parameters.CreatedFromDate;
			this.CreatedToDate = parameters.CreatedToDate;
			this.WorkType = parameters.WorkType;
			this.ProcessedStatus = parameters.ProcessedStatus;
			this.ProcessedFromDate = parameters.ProcessedFromDate;
			this.ProcessedToDate = parameters.ProcessedToDate;
			this.TimesheetPeriodEndDate = parameters.TimesheetPeriodEndDate;
			this.PlacementGroupId = parameters.PlacementGroupId;
			this.PlacementSearchId = parameters.PlacementSearchId;
			this.IncludeRates = parameters.IncludeRates;
			this.IncludeExpenses = parameters.IncludeExpenses;
			this.PeriodOption = parameters.PeriodOption;
			this.ApprovedStatus = parameters.ApprovedStatus;
			this.RangeType = parameters.RangeType;
			// ToList builds a new list for each id collection, so later edits to either object's
			// lists do not reach the other. A null source list makes ToList throw
			// ArgumentNullException partway through, after the scalar members have already been
			// overwritten.
			this.FilledByUserIdList = parameters.FilledByUserIdList.ToList();
			this.EmploymentTypeListItemIdList = parameters.EmploymentTypeListItemIdList.ToList();
			this.PlacementFilledByUserGroupIdList = parameters.PlacementFilledByUserGroupIdList.ToList();
			this.CreatedByUserIdList = parameters.CreatedByUserIdList.ToList();
			this.CreatedByUserGroupIdList = parameters.CreatedByUserGroupIdList.ToList();
			this.StatusIdList = parameters.StatusIdList.ToList();
		}
	}

}
