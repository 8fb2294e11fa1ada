/*
 * Holds one agency tier detail as settable properties: the owning agency company id, a tier level,
 * an optional date range, optional category and job function ids, a description and an active
 * flag.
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
	public class AgencyTierDetailDto : CommonDataTransferObject, IAgencyTierDetailDto
	{
		#region IAgencyTierDetailDto Members

		public int AgencyCompanyId {get; set;}

		public byte TierLevel {get; set;}

		/// <summary>
		/// StartDate and EndDate are nullable, so either end of the range can be left as null.
		/// </summary>
		public DateTime? StartDate {get; set;}

		public DateTime? EndDate {get; set;}

		public int? CategoryListItemId {get; set;}

		public int? JobFunctionListItemId {get; set;}

		public string Description {get; set;}

		/// <summary>
		/// IsActive is a plain bool and is false on a newly constructed object.
		/// </summary>
		public bool IsActive {get; set;}

		#endregion IAgencyTierDetailDto Members

		#region Constructors
		
		public AgencyTierDetailDto()
		{
		}

		#endregion Constructors
	}
}
