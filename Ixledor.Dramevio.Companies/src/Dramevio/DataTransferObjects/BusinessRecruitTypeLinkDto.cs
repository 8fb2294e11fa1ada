/*
 * Has the same table and record pair shape as ApplicantTypeLinkDto, but names its list item id
 * ApplicantTypeListItemId and implements IBusinessRecruitTypeLinkDto.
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
	public class BusinessRecruitTypeLinkDto : CommonDataTransferObject, IBusinessRecruitTypeLinkDto
	{
		#region IBusinessRecruitTypeLinkDto Members

		/// <summary>
		/// All three ids are plain ints, so an unset one reads 0 rather than null.
		/// </summary>
		public int TableId {get; set;}

		public int RecordId {get; set;}

		public int ApplicantTypeListItemId {get; set;}

		#endregion IBusinessRecruitTypeLinkDto Members

		#region Constructors
		
		public BusinessRecruitTypeLinkDto()
		{
		}

		#endregion Constructors
	}
}
