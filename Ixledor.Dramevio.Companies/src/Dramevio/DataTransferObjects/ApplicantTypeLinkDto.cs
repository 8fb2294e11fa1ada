/*
 * Links a list item type to a record named by a table id and record id pair, using three int
 * properties that read 0 until set.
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
	public class ApplicantTypeLinkDto : CommonDataTransferObject, IApplicantTypeLinkDto
	{
		#region IApplicantTypeLinkDto Members

		/// <summary>
		/// TableId and RecordId are meant to be read as a pair that points at one record.
		/// </summary>
		public int TableId {get; set;}

		public int RecordId {get; set;}

		public int TypeListItemId {get; set;}

		#endregion IApplicantTypeLinkDto Members

		#region Constructors
		
		public ApplicantTypeLinkDto()
		{
		}

		#endregion Constructors
	}
}
