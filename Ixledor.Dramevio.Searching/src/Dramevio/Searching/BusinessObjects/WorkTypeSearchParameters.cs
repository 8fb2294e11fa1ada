using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// Work type criteria: the types of work (contract, permanent, temporary), the hours (full or
	/// part time) and the arrangements (from home, hybrid, on site) looked for. Each group with
	/// nothing ticked does not filter; EmploymentOption says whether the record's own information,
	/// its preferences or both are matched.
	/// </summary>
	[DataContract]
	public class WorkTypeSearchParameters : BaseSearchNotifyParameter, IWorkTypeSearchParameters
	{
		[DataMember(Name = "IncludeContract")]
		public bool IncludeContract { get; set; }

		[DataMember(Name = "IncludePermanent")]
		public bool IncludePermanent { get; set; }

		[DataMember(Name = "IncludeTemporary")]
		public bool IncludeTemporary { get; set; }

		[DataMember(Name = "RequiresFullTime")]
		public bool RequiresFullTime { get; set; }

		[DataMember(Name = "RequiresPartTime")]
		public bool RequiresPartTime { get; set; }

		[DataMember(Name = "WillWorkFromHome")]
		public bool WillWorkFromHome { get; set; }

		[DataMember(Name = "WillWorkHybrid")]
		public bool WillWorkHybrid { get; set; }

		[DataMember(Name = "WillWorkOnSite")]
		public bool WillWorkOnSite { get; set; }

		[DataMember(Name = "EmploymentOption")]
		public SearchEmploymentOption EmploymentOption { get; set; }

		public bool HasValue => IncludeContract || IncludePermanent || IncludeTemporary || RequiresFullTime || RequiresPartTime || WillWorkFromHome || WillWorkHybrid || WillWorkOnSite;

		/// <summary>
		/// True when the employment option is other than the default Either.
		/// </summary>
		public bool HasOptionValue => EmploymentOption != SearchEmploymentOption.Either;

		public SearchValueType SearchWorkTypeOption => IncludeContract || IncludePermanent || IncludeTemporary ? SearchValueType.SpecifiedValues : SearchValueType.All;

		public bool SearchIncludeContract => IncludeContract;

		public bool SearchIncludePermanent => IncludePermanent;

		public bool SearchIncludeTemporary => IncludeTemporary;

		public SearchValueType SearchWorkCapacityOption => RequiresFullTime || RequiresPartTime ? SearchValueType.SpecifiedValues : SearchValueType.All;

		public bool SearchRequiresFullTime => RequiresFullTime;

		public bool SearchRequiresPartTime => RequiresPartTime;

		public SearchValueType SearchWorkArrangementsOption => WillWorkFromHome || WillWorkHybrid || WillWorkOnSite ? SearchValueType.SpecifiedValues : SearchValueType.All;

		public bool SearchWillWorkOnFromHome => WillWorkFromHome;

		public bool SearchWillWorkOnHybrid => WillWorkHybrid;

		public bool SearchWillWorkOnSite => WillWorkOnSite;
	}
}
