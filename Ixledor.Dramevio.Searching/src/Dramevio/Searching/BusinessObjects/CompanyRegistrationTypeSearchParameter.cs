using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// Company registration types to search for (agency, competitor, customer, supplier,
	/// umbrella), and whether only companies with no contacts are wanted.
	/// </summary>
	[DataContract]
	public class CompanyRegistrationTypeSearchParameter : BaseSearchNotifyParameter, ICompanyRegistrationTypeSearchParameter
	{
		[DataMember(Name = "IncludeAgency")]
		public bool IncludeAgency { get; set; }

		[DataMember(Name = "IncludeCompetitor")]
		public bool IncludeCompetitor { get; set; }

		[DataMember(Name = "IncludeCustomer")]
		public bool IncludeCustomer { get; set; }

		[DataMember(Name = "IncludeSupplier")]
		public bool IncludeSupplier { get; set; }

		[DataMember(Name = "IncludeUmbrella")]
		public bool IncludeUmbrella { get; set; }

		[DataMember(Name = "HasNoContacts")]
		public bool HasNoContacts { get; set; }

		public bool HasValue => IncludeAgency || IncludeCompetitor || IncludeCustomer || IncludeSupplier || IncludeUmbrella || HasNoContacts;
	}
}
