using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// Business sector criterion: the sectors ticked are searched; none ticked does not filter.
	/// </summary>
	[DataContract]
	public class BusinessSectorSearchParameter : BaseSearchNotifyParameter, IBusinessSectorSearchParameter
	{
		[DataMember(Name = "IncludePublicSector")]
		public bool IncludePublicSector { get; set; }

		[DataMember(Name = "IncludePrivateSector")]
		public bool IncludePrivateSector { get; set; }

		[DataMember(Name = "IncludeNotForProfitSector")]
		public bool IncludeNotForProfitSector { get; set; }

		public bool HasValue => IncludePublicSector || IncludePrivateSector || IncludeNotForProfitSector;

		public SearchValueType SectorTypeOption => HasValue ? SearchValueType.SpecifiedValues : SearchValueType.All;

		public bool SearchIncludePublicSector => IncludePublicSector;

		public bool SearchIncludePrivateSector => IncludePrivateSector;

		public bool SearchIncludeNotForProfitSector => IncludeNotForProfitSector;
	}
}
