/*
 * Converts person submission posting history entries between the query row, the business object
 * and the write DTO. All three paths share the same core fields: submission, posting time and
 * user, send method, main recipient contact, status, target table and posting type. Only the read
 * path also brings the contact and posting-user names, which are shown but not written back.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Lib.Common;
using System.Data.SqlClient;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

namespace Ixledor.Dramevio.Adaptors
{
	public class PersonSubmissionPostingHistoryAdaptor : CommonWorkspaceAdaptor<IPersonSubmissionPostingHistory, IPersonSubmissionPostingHistorySelectDto, IPersonSubmissionPostingHistoryDto>
	{
		/// <summary>
		/// Numeric codes become enums by plain cast, with no check that a value is defined; unlike
		/// the submission level adaptor, the status is kept as stored, so InvalidEmails is not
		/// folded into FailedPosting here.
		/// </summary>
		public override IPersonSubmissionPostingHistory CreateBusinessObject(IPersonSubmissionPostingHistorySelectDto item)
		{
			return new PersonSubmissionPostingHistory
			{
				PersonSubmissionId = item.PersonSubmissionId,
				PostedDateTime = item.PostedDateTime,
				PostedByUserId = item.PostedByUserId,
				SendMethod = (PersonSubmissionLevelMethod)item.SendMethod,
				MainRecipientCompanyContactId = item.MainRecipientCompanyContactId,
				Status = (SubmissionPostingStatus)item.Status,

				ContactTitle = item.ContactTitle,
				ContactFirstName = item.ContactFirstName,
				ContactMiddleName = item.ContactMiddleName,
				ContactLastName = item.ContactLastName,
				PostedByFirstName = item.PostedByFirstName,
				PostedByLastName = item.PostedByLastName,

				TargetTableId = (DramevioTableId)item.TargetTableId,
				PostingType = (PersonSubmissionPostingType)item.PostingType,
			};
		}

		/// <summary>
		/// Same mapping as the read path minus the name fields, which the write DTO does not carry.
		/// </summary>
		public override IPersonSubmissionPostingHistory CreateBusinessObjectFromDto(IPersonSubmissionPostingHistoryDto item)
		{
			return new PersonSubmissionPostingHistory
			{
				PersonSubmissionId = item.PersonSubmissionId,
				PostedDateTime = item.PostedDateTime,
				PostedByUserId = item.PostedByUserId,
				SendMethod = (PersonSubmissionLevelMethod)item.SendMethod,
				MainRecipientCompanyContactId = item.MainRecipientCompanyContactId,
				Status = (SubmissionPostingStatus)item.Status,

				TargetTableId = (DramevioTableId)item.TargetTableId,
				PostingType = (PersonSubmissionPostingType)item.PostingType,
			};
		}

		/// <summary>
		/// Enums go back to their stored widths: send method, status and posting type as bytes, and
		/// the target table as an int.
		/// </summary>
		public override IPersonSubmissionPostingHistoryDto CreateDataTransferObject(IPersonSubmissionPostingHistory item)
		{
			return new PersonSubmissionPostingHistoryDto
			{
				PersonSubmissionId = item.PersonSubmissionId,
				PostedDateTime = item.PostedDateTime,
				PostedByUserId = item.PostedByUserId,
				SendMethod = (byte)item.SendMethod,
				MainRecipientCompanyContactId = item.MainRecipientCompanyContactId,
				Status = (byte)item.Status,

				TargetTableId = (int)item.TargetTableId,
				PostingType = (byte)item.PostingType,
			};
		}
	}
}
