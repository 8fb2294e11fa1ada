using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// Age criterion. Age is a protected characteristic: while its search is disabled, nothing of
	/// it reaches the search.
	/// </summary>
	[DataContract]
	public class AgeSearchParameters : BaseSearchNotifyParameter, IAgeSearchParameters
	{
		private readonly bool _disableProtectedCharacteristicsSearch;

		public AgeSearchParameters(bool disableProtectedCharacteristicsSearch)
		{
			_disableProtectedCharacteristicsSearch = disableProtectedCharacteristicsSearch;
			AgeOption = SearchValueType.All;
		}

		[DataMember(Name = "AgeFrom")]
		public int? AgeFrom { get; set; }

		[DataMember(Name = "AgeTo")]
		public int? AgeTo { get; set; }

		[DataMember(Name = "AgeOption")]
		public SearchValueType AgeOption { get; set; }

		public bool HasValue => !_disableProtectedCharacteristicsSearch && (AgeOption == SearchValueType.AgeBetween || AgeFrom != null || AgeTo != null);

		public int? SearchAgeFrom => HasValue ? AgeFrom : null;

		public int? SearchAgeTo => HasValue ? AgeTo : null;

		public SearchValueType? SearchAgeOption => HasValue ? AgeOption : null;
	}
}
