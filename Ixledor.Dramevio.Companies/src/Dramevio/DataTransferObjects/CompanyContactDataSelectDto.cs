/*
 * Groups six string properties in one object: one each for address, department, contact, company,
 * person and marketing preference data. Each stays null until set.
 */
#region Using statements

using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

#endregion Using statements


namespace Ixledor.Dramevio.DataTransferObjects
{
	public class CompanyContactDataSelectDto : CommonDataTransferObject, ICompanyContactDataSelectDto
	{
		#region ICompanyContactDataSelectDto Members

		/// <summary>
		/// The class treats every property as opaque text and does no parsing. Any structure inside
		/// these strings is up to the code that fills and reads them.
		/// </summary>
		public string AddressData {get; set;}

		public string CompanyDepartmentData {get; set;}

		public string ContactData {get; set;}

		public string CompanyData {get; set;}

		public string PersonData {get; set;}

		public string MarketingPreferenceData {get; set;}

		#endregion ICompanyContactDataSelectDto Members

		#region Constructors
		
		public CompanyContactDataSelectDto()
		{
		}

		#endregion Constructors
	}
}
