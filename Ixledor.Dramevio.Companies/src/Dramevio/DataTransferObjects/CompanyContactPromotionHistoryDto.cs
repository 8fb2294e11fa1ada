/*
 * Records one earlier position held by a company contact: the contact id, start and end dates, a
 * job title, and optional department and address ids.
 */
#region Using statements

using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

#endregion Using statements


namespace Ixledor.Dramevio.DataTransferObjects
{
	public class CompanyContactPromotionHistoryDto : CommonDataTransferObject, ICompanyContactPromotionHistoryDto
	{
		#region ICompanyContactPromotionHistoryDto Members

		public int CompanyContactId {get; set;}

		public DateTime? StartDate {get; set;}

		/// <summary>
		/// EndDate is a plain DateTime while StartDate is nullable. EndDate therefore always has a
		/// value, and it is DateTime.MinValue if it was never set.
		/// </summary>
		public DateTime EndDate {get; set;}

		public string JobTitle {get; set;}

		public int? CompanyDepartmentId {get; set;}

		public int? AddressId {get; set;}

		#endregion ICompanyContactPromotionHistoryDto Members

		#region Constructors
		
		public CompanyContactPromotionHistoryDto()
		{
		}

		#endregion Constructors
	}
}
