/*
 * Holds one department of a company. It has optional links to a cost centre, an invoice contact,
 * an invoice address, a type list item with its colour, a company contact and a parent department,
 * plus notes.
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
	public class CompanyDepartmentDto : CommonDataTransferObject, ICompanyDepartmentDto
	{
		#region ICompanyDepartmentDto Members

		public int CompanyId {get; set;}

		public string Name {get; set;}

		public int? CostCentreId {get; set;}

		public int? InvoiceCompanyContactId {get; set;}

		public int? InvoiceCompanyAddressId {get; set;}

		public int? TypeListItemId {get; set;}

		/// <summary>
		/// TypeListItemColour is kept beside TypeListItemId as its own nullable value rather than
		/// being looked up.
		/// </summary>
		public int? TypeListItemColour {get; set;}

		public int? CompanyContactId {get; set;}

		public string Notes {get; set;}

		/// <summary>
		/// When ParentCompanyDepartmentId is null, no parent department is set. When it has a
		/// value, it refers to another department, which lets departments nest.
		/// </summary>
		public int? ParentCompanyDepartmentId {get; set;}

		#endregion ICompanyDepartmentDto Members

		#region Constructors
		
		public CompanyDepartmentDto()
		{
		}

		#endregion Constructors
	}
}
