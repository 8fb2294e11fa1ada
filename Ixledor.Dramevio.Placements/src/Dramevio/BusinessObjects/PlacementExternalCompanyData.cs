using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// The external company a placement is made through, with its contacts, addresses and
	/// departments.
	/// </summary>
	public class PlacementExternalCompanyData : IPlacementExternalCompanyData
	{
		public ICompany Company { get; set; }
		public List<ICompanyContact> Contacts { get; set; }
		public List<IAddressLink> Addresses { get; set; }
		public List<ICompanyDepartment> CompanyDepartments { get; set; }
	}
}
