/*
 * Holds the saved filter choices for timesheet management: status, user and group id lists, a
 * period date, and the period, selection and user/group area options. Every property carries
 * DataMember, so all of them are written with the saved settings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.FeatureSettingGuids;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
	[DataContract]
	public class TimesheetManagementFilterSettings :
		BasePersistedCriteriaInputParameters<ITimesheetManagementFilterSettings>, ITimesheetManagementFilterSettings
	{

		/// <summary>
		/// Passes the timesheet-management feature-setting GUID to the base constructor, which ties
		/// this settings kind to that feature.
		/// </summary>
		public TimesheetManagementFilterSettings()
			: base(FeatureSettingGuid.TimesheetManagementFilterSettings) { }

		/// <summary>
		/// Each id list starts empty, so a newly constructed instance exposes an empty list rather
		/// than null.
		/// </summary>
		[DataMember(Name = "SelectedStatusIdList")]
		public List<int> SelectedStatusIdList { get; set; } = new List<int>();

		[DataMember(Name = "TimesheetPeriodDate")]
		public DateTime? TimesheetPeriodDate { get; set; }

		[DataMember(Name = "SelectedUserIdList")]
		public List<int> SelectedUserIdList { get; set; } = new List<int>();

		[DataMember(Name = "SelectedGroupIdList")]
		public List<int> SelectedGroupIdList { get; set; } = new List<int>();

		[DataMember(Name = "PeriodOption")]
		public TimesheetPeriodFilterOption PeriodOption { get; set; }

		[DataMember(Name = "SelectionOption")]
		public TimesheetSelectionOption SelectionOption { get; set; }

		[DataMember(Name = "SelectedUserGroupArea")]
		public UserGroupSelectionArea SelectedUserGroupArea { get; set; }

		public override void AssignFromSource(ITimesheetManagementFilterSettings parameters) { }
	}

}
