/*
 * Attaches a company attribute, given by CompanyAttributeId, to a record named by a TableId and
 * RecordId pair.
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
	public class CompanyAttributeLinkDto : CommonDataTransferObject, ICompanyAttributeLinkDto
	{
		#region ICompanyAttributeLinkDto Members

		/// <summary>
		/// All three ids are plain ints and read 0 on a new object.
		/// </summary>
		public int CompanyAttributeId {get; set;}

		public int TableId {get; set;}

		public int RecordId {get; set;}

		#endregion ICompanyAttributeLinkDto Members

		#region Constructors
		
		public CompanyAttributeLinkDto()
		{
		}

		#endregion Constructors
	}
}
