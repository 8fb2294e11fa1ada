/*
 * Adds company, job function and category names to AgencyTierDetailDto, so a single object carries
 * each id next to its display text.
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
	public class AgencyTierDetailSelectDto : AgencyTierDetailDto, IAgencyTierDetailSelectDto
	{
		#region IAgencyTierDetailSelectDto Members

		/// <summary>
		/// These strings stay null until assigned. The inherited ids can be set while their names
		/// are still null.
		/// </summary>
		public string CompanyName {get; set;}

		public string JobFunctionName {get; set;}

		public string CategoryName {get; set;}

		#endregion IAgencyTierDetailSelectDto Members

		#region Constructors
		
		public AgencyTierDetailSelectDto()
		{
		}

		#endregion Constructors
	}
}
