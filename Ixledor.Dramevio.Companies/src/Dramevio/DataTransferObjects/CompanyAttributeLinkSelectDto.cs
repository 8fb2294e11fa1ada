/*
 * Derives from CompanyAttributeLinkDto without adding members. It exposes the same three link ids
 * under the ICompanyAttributeLinkSelectDto interface.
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
	public class CompanyAttributeLinkSelectDto : CompanyAttributeLinkDto, ICompanyAttributeLinkSelectDto
	{

		#region Constructors
		
		public CompanyAttributeLinkSelectDto()
		{
		}

		#endregion Constructors
	}
}
