/*
 * Extends CompanyContactPromotionHistoryDto with the person's names and id, a department name, and
 * address and postcode text, so one history row carries readable details.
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
	public class CompanyContactPromotionHistorySelectDto : CompanyContactPromotionHistoryDto, ICompanyContactPromotionHistorySelectDto
	{
		#region ICompanyContactPromotionHistorySelectDto Members

		public string FirstName {get; set;}

		public string LastName {get; set;}

		/// <summary>
		/// PersonId here is a plain int held alongside the inherited CompanyContactId. The two are
		/// separate values, and the class does not keep them in step.
		/// </summary>
		public int PersonId {get; set;}

		public string DepartmentName {get; set;}

		public string Address {get; set;}

		public string PostCode {get; set;}

		#endregion ICompanyContactPromotionHistorySelectDto Members

		#region Constructors
		
		public CompanyContactPromotionHistorySelectDto()
		{
		}

		#endregion Constructors
	}
}
