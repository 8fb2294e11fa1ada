/*
 * Holds one company attribute: the owning company id, a name, a description, an optional type list
 * item, free text in StartText alongside an optional date range, and a byte AwrType code.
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
	public class CompanyAttributeDto : CommonDataTransferObject, ICompanyAttributeDto
	{
		#region ICompanyAttributeDto Members

		public int CompanyId {get; set;}

		public string Name {get; set;}

		public string Description {get; set;}

		public int? TypeListItemId {get; set;}

		/// <summary>
		/// StartText is a separate string from StartDate, so a start can be held as text even when
		/// StartDate is null.
		/// </summary>
		public string StartText {get; set;}

		public DateTime? StartDate {get; set;}

		public DateTime? EndDate {get; set;}

		/// <summary>
		/// AwrType is a plain byte and reads 0 until set. Its codes are not defined here.
		/// </summary>
		public byte AwrType {get; set;}

		#endregion ICompanyAttributeDto Members

		#region Constructors
		
		public CompanyAttributeDto()
		{
		}

		#endregion Constructors
	}
}
