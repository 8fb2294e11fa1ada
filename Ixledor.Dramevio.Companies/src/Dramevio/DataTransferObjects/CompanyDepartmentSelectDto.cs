/*
 * Extends CompanyDepartmentDto with display text for the ids it inherits. This covers the name
 * parts of the invoice contact and the department contact, invoice address details, a default
 * telephone and email with their communication ids, a contact count and the cost centre name.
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
	public class CompanyDepartmentSelectDto : CompanyDepartmentDto, ICompanyDepartmentSelectDto
	{
		#region ICompanyDepartmentSelectDto Members

		public string InvoiceCompanyContactTitle {get; set;}

		public string InvoiceCompanyContactFirstName {get; set;}

		public string InvoiceCompanyContactMiddleName {get; set;}

		public string InvoiceCompanyContactLastName {get; set;}

		public string CompanyContactTitle {get; set;}

		public string CompanyContactFirstName {get; set;}

		public string CompanyContactMiddleName {get; set;}

		public string CompanyContactLastName {get; set;}

		public string InvoiceAddress {get; set;}

		public string InvoicePostCode {get; set;}

		public string InvoiceLocation {get; set;}

		/// <summary>
		/// InvoiceGeoLocationId is a plain int, though the inherited InvoiceCompanyAddressId is
		/// nullable. With no invoice address it therefore reads 0 rather than null.
		/// </summary>
		public int InvoiceGeoLocationId {get; set;}

		public string DefaultTelephone {get; set;}

		public string DefaultEmail {get; set;}

		public int? DefaultTelephoneCommunicationId {get; set;}

		public int? DefaultEmailCommunicationId {get; set;}

		/// <summary>
		/// ContactCount is a stored value, not counted by this class.
		/// </summary>
		public int ContactCount {get; set;}

		public string CostCentreName {get; set;}

		#endregion ICompanyDepartmentSelectDto Members

		#region Constructors
		
		public CompanyDepartmentSelectDto()
		{
		}

		#endregion Constructors
	}
}
