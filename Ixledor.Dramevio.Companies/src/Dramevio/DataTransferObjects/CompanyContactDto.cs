/*
 * Extends PersonDto with the fields that tie a person to a company. These are ids for the person,
 * company, department, address and a working-for contact, plus a date range, role flags, level
 * codes and three id strings.
 */
#region Using statements

using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

#endregion Using statements


namespace Ixledor.Dramevio.DataTransferObjects
{
	public class CompanyContactDto : PersonDto, ICompanyContactDto
	{
		#region ICompanyContactDto Members

		/// <summary>
		/// PersonId and CompanyId are plain ints and read 0 until set. The other link ids are
		/// nullable and read null.
		/// </summary>
		public int PersonId {get; set;}

		public int CompanyId {get; set;}

		public int? WorkingForCompanyContactId {get; set;}

		public DateTime? StartDate {get; set;}

		public DateTime? EndDate {get; set;}

		public int? CompanyDepartmentId {get; set;}

		public int? PreviousCompanyContactId {get; set;}

		public bool IsHiringManager {get; set;}

		public bool IsInvoiceContact {get; set;}

		public int? MaximumNumberOfCvsToSend {get; set;}

		public byte DefaultJobWorkType {get; set;}

		public bool IsTopLevel {get; set;}

		/// <summary>
		/// ContactLevel and DefaultJobWorkType are byte codes whose values are not defined in this
		/// class.
		/// </summary>
		public byte ContactLevel {get; set;}

		public int? CompanyContactId {get; set;}

		public int? AddressId {get; set;}

		public string LinkedInUrl {get; set;}

		public string LinkedInUrlSearch {get; set;}

		/// <summary>
		/// RecordGroupIds, OwnerIds and SourceIds are single strings rather than collections. This
		/// class does not define how ids are laid out inside them.
		/// </summary>
		public string RecordGroupIds {get; set;}

		public string OwnerIds {get; set;}

		public string SourceIds {get; set;}

		public int? AssociatedPlacementId {get; set;}

		#endregion ICompanyContactDto Members

		#region Constructors
		
		public CompanyContactDto()
		{
		}

		#endregion Constructors
	}
}
