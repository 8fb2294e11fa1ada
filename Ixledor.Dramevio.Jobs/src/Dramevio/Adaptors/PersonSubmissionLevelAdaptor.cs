/*
 * Converts person submission level records between three shapes: the wide row read from a query,
 * the business object, and the narrow DTO used for writes. The read path copies every column and
 * turns stored numeric codes into enums. It fills defaults for missing values, regroups flat image
 * columns into nested image objects and expands XML columns into child lists. The write path, in
 * both directions, covers only four fields: submission id, record type, status list item and
 * notes, so anything else set on the business object never reaches the DTO.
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
	/// <summary>
	/// Supplies the three conversions that CommonWorkspaceAdaptor declares as overridable for
	/// submission levels.
	/// </summary>
	public class PersonSubmissionLevelAdaptor : CommonWorkspaceAdaptor<IPersonSubmissionLevel, IPersonSubmissionLevelSelectDto, IPersonSubmissionLevelDto>
	{
		public override IPersonSubmissionLevel CreateBusinessObject(IPersonSubmissionLevelSelectDto item)
		{

			// Casts from stored codes to enums are not checked, so a code with no matching member
			// is kept as a raw enum value. Missing values get defaults: a null status list item
			// becomes 0, a null work type becomes WorkType value 0, and a null placement status
			// becomes NotPlaced. IsDraft is computed from the raw PostingStatus byte here, before
			// the status remapping below. The person, company and contact image groups are each
			// built from their own set of flat image columns, so every group object exists even
			// when all its columns are null.
			var businessObject = new PersonSubmissionLevel
			{
				PersonSubmissionId = item.PersonSubmissionId,
				PersonSubmissionLevelId = item.Id,
				RecordType = (PersonSubmissionLevelRecordType)item.RecordType,
                StatusListItemId = item.StatusListItemId ?? 0,
                Notes = item.Notes,
				JobId = item.JobId,
				PersonId = item.PersonId,
				CompanyContactId = item.CompanyContactId,
				WorkingForCompanyContactId = item.WorkingForCompanyContactId,
				Payment = item.Payment,
				PaymentInterval = (ChargePaymentInterval?)item.PaymentInterval,
				JobTitle = item.JobTitle,
				OriginalRecordType = (PersonSubmissionLevelRecordType)item.OriginalRecordType,
				Likelihood = item.Likelihood,
				StartDate = item.StartDate,
				EndDate = item.EndDate,
				SourceTableId = (DramevioTableId?)item.SourceTableId,
				SourceRecordId = item.SourceRecordId,
				RespondedUserId= item.RespondedUserId,
				RespondedDateTime = item.RespondedDateTime,
				SourceName1 = item.SourceName1,
				SourceName2 = item.SourceName2,
				LastSubmittedDateTime = item.LastSubmittedDateTime,

				LastPostingHistoryId = item.LastPostingHistoryId,

				CvMarketingEventId = item.CvMarketingEventId,

				PersonTitle = item.PersonTitle,
				PersonFirstName = item.PersonFirstName,
				PersonMiddleName = item.PersonMiddleName,
				PersonLastName= item.PersonLastName,


				ContactTitle = item.ContactTitle,
				ContactFirstName = item.ContactFirstName,
				ContactMiddleName = item.ContactMiddleName,
				ContactLastName = item.ContactLastName,
				CompanyId = item.CompanyId,
				CompanyName = item.CompanyName,
				StatusName = item.StatusName,
				StatusColour = item.StatusColour,
				IsActive = item.IsActive,
				
				IsInterviewRequested = item.IsInterviewRequested,
				LatestInterviewDateTime = item.LatestInterviewDateTime,
				LatestOfferDateTime = item.LatestOfferDateTime,
				LatestPrePlacementDateTime = item.LatestPrePlacementDateTime,
				PlacementId = item.PlacementId,

				IsAssociatedJobOpen = item.IsAssociatedJobOpen,

				ReminderId = item.ReminderId,
				ReminderDateTime = item.ReminderDateTime,
				RespondedUserFirstName = item.RespondedUserFirstName,
				RespondedUserLastName = item.RespondedUserLastName,

				SuppliedByRecordId = item.SuppliedByRecordId,
				SuppliedByTableId = (DramevioTableId?)item.SuppliedByTableId,
				SuppliedByPersonTitle = item.SuppliedByPersonTitle,
				SuppliedByPersonFirstName = item.SuppliedByPersonFirstName,
				SuppliedByPersonMiddleName = item.SuppliedByPersonMiddleName,
				SuppliedByPersonLastName = item.SuppliedByPersonLastName,
				SuppliedByCompanyName = item.SuppliedByCompanyName,
				SuppliedDateTime = item.SuppliedDateTime,

				CurrentPersonSubmissionLevelId = item.CurrentPersonSubmissionLevelId,
				CurrentPersonSubmissionLevelStatusName = item.CurrentPersonSubmissionLevelStatusName,
				CurrentPersonSubmissionLevelType = (PersonSubmissionLevelRecordType?)item.CurrentPersonSubmissionLevelType,
				CurrentPersonSubmissionLevelSendStatus = (SubmissionPostingStatus?)item.CurrentPersonSubmissionLevelSendStatus,

				PostingStatus = (SubmissionPostingStatus)item.PostingStatus,
				SendMethod = (PersonSubmissionLevelMethod)item.SendMethod,

				PreviousSubmissionLevelId = item.PreviousSubmissionLevelId,
				PreviousLevelRecordType = (PersonSubmissionLevelRecordType?)item.PreviousLevelRecordType,

				PaymentCurrencyId = item.PaymentCurrencyId,
				PaymentCurrency = item.PaymentCurrency,

				IsHighestLevelActive = item.IsHighestLevelActive,
				IsHighestLevelDraft = item.IsHighestLevelDraft,
				AccessUserGroupId = item.AccessUserGroupId,
				RecordImagePermissionGroup = new RecordImagePermissionGroup
				{
					RecordImage = new RecordImage
					{
						ImageDateTime = item.ImageDateTime,
						ImageDocumentFileId = item.ImageDocumentFileId,
						ImageDocumentId = item.ImageDocumentId,
						ImageRecordId = item.ImageRecordId,
						ImageTableId = (DramevioTableId?)item.ImageTableId
					},
					ImagePermissionGroupId = item.ImagePermissionGroupId
				},

				CompanyRecordImagePermissionGroup = new RecordImagePermissionGroup
				{
					RecordImage = new RecordImage
					{
						ImageDateTime = item.CompanyImageDateTime,
						ImageDocumentFileId = item.CompanyImageDocumentFileId,
						ImageDocumentId = item.CompanyImageDocumentId,
						ImageRecordId = item.CompanyImageRecordId,
						ImageTableId = (DramevioTableId?)item.CompanyImageTableId
					},
					ImagePermissionGroupId = item.CompanyImagePermissionGroupId
				},

				CompanyStatusColour = item.CompanyStatusColour,

				ContactPersonId = item.ContactPersonId,

				ContactRecordImagePermissionGroup = new RecordImagePermissionGroup
				{
					RecordImage = new RecordImage
					{
						ImageDateTime = item.ContactImageDateTime,
						ImageDocumentFileId = item.ContactImageDocumentFileId,
						ImageDocumentId = item.ContactImageDocumentId,
						ImageRecordId = item.ContactImageRecordId,
						ImageTableId = (DramevioTableId?)item.ContactImageTableId
					},
					ImagePermissionGroupId = item.ContactImagePermissionGroupId
				},

				ContactStatusColour = item.ContactStatusColour,

				PersonStatusColour = item.PersonStatusColour,

				WorkType = (WorkType)(item.WorkType ?? 0),

				CvMarketingEventName = item.CvMarketingEventName,

				RecordCount = item.RecordCount,

				MarketedJobTitle = item.MarketedJobTitle,

				MarketedCompanyName = item.MarketedCompanyName,

				CurrentEntityNumber = item.CurrentEntityNumber,

				HighestLevelStatusName = item.HighestLevelStatusName,

				PlacementCalculatedStatus = (PlacementCalculatedStatus?)item.PlacementCalculatedStatus ?? PlacementCalculatedStatus.NotPlaced,
				IsDraft = item.PostingStatus == (byte)SubmissionPostingStatus.Draft,

				SubmittedByUserFirstName = item.SubmittedByUserFirstName,
				SubmittedByUserLastName = item.SubmittedByUserLastName,
			};

			// InvalidEmails and InvalidCandidateForCompany are both shown as FailedPosting, so
			// callers reading PostingStatus never see those two finer codes; IsDraft was already
			// set and is unaffected, since neither code is Draft.
			if (businessObject.PostingStatus == SubmissionPostingStatus.InvalidEmails || businessObject.PostingStatus == SubmissionPostingStatus.InvalidCandidateForCompany)
			{
				businessObject.PostingStatus = SubmissionPostingStatus.FailedPosting;
			}

			// Child records arrive as XML text in single columns and are expanded into lists here;
			// SubmissionLevelData feeds the full level objects, while SubmissionLevelsData below
			// holds only record types.
			businessObject.SubmissionLevels = XmlDataHelper.MapXmlData<IPersonSubmissionLevel>(item.SubmissionLevelData);
			businessObject.Recipients = XmlDataHelper.MapXmlData<IPerson>(item.RecipientData);

			// The record type list is parsed only when its XML is present; otherwise
			// AssociatedSubmissionLevels keeps whatever value the new object started with.
			if (!string.IsNullOrEmpty(item.SubmissionLevelsData))
			{
				// Each XML value is read as a PersonSubmissionLevelRecordType, not as a full level
				// object.
				businessObject.AssociatedSubmissionLevels = XmlDataHelper.GetValueList<PersonSubmissionLevelRecordType>(item.SubmissionLevelsData);
			}

			// Posted documents are mapped from their own XML column in the same way as levels and
			// recipients.
			businessObject.PostedDocuments = XmlDataHelper.MapXmlData<IDocument>(item.PostedDocumentData);
			return businessObject;
		}

		/// <summary>
		/// The write DTO holds only four fields; a null status list item becomes 0, matching the
		/// read path, and every other property keeps its default.
		/// </summary>
		public override IPersonSubmissionLevel CreateBusinessObjectFromDto(IPersonSubmissionLevelDto item)
		{
			return new PersonSubmissionLevel
			{
				PersonSubmissionId = item.PersonSubmissionId,
				RecordType = (PersonSubmissionLevelRecordType)item.RecordType,
				StatusListItemId = item.StatusListItemId ?? 0,
				Notes = item.Notes,

			};
		}

		/// <summary>
		/// Reverse of CreateBusinessObjectFromDto: the record type is stored as a byte, and the
		/// status id goes through IntHelper.GetIdOrNull because the DTO field is nullable while the
		/// business object uses 0 where the DTO had null.
		/// </summary>
		public override IPersonSubmissionLevelDto CreateDataTransferObject(IPersonSubmissionLevel item)
		{
			return new PersonSubmissionLevelDto
			{
				PersonSubmissionId = item.PersonSubmissionId,
				RecordType = (byte)item.RecordType,
				StatusListItemId = IntHelper.GetIdOrNull(item.StatusListItemId),
				Notes = item.Notes,

			};
		}
	}
}
