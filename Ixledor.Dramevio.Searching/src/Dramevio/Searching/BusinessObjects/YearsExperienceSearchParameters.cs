using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// Years of experience criterion, counted from the profession start date: it searches only
	/// while that date is enabled in the global settings.
	/// </summary>
	[DataContract]
	public class YearsExperienceSearchParameters : BaseSearchNotifyParameter, IYearsExperienceSearchParameters
	{
		private readonly bool _isEnabled;

		public YearsExperienceSearchParameters(bool isEnabled)
		{
			_isEnabled = isEnabled;
			YearsOption = SearchValueOption.GreaterThan;
		}

		[DataMember(Name = "YearsExperience")]
		public int? YearsExperience { get; set; }

		[DataMember(Name = "YearsOption")]
		public SearchValueOption YearsOption { get; set; }

		public bool HasValue => _isEnabled && YearsExperience != null;

		public int? SearchYearsOption => HasValue ? (int)YearsOption : null;

		public int? SearchYearsExperience => HasValue ? YearsExperience : null;
	}
}
