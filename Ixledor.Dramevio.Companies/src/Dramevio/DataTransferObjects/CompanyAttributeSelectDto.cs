/*
 * Extends CompanyAttributeDto with a TypeName and a SystemType value.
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
	public class CompanyAttributeSelectDto : CompanyAttributeDto, ICompanyAttributeSelectDto
	{
		#region ICompanyAttributeSelectDto Members

		public string TypeName {get; set;}

		/// <summary>
		/// SystemType is a plain int, unlike the nullable TypeListItemId it inherits, so it reads 0
		/// when not set.
		/// </summary>
		public int SystemType {get; set;}

		#endregion ICompanyAttributeSelectDto Members

		#region Constructors
		
		public CompanyAttributeSelectDto()
		{
		}

		#endregion Constructors
	}
}
