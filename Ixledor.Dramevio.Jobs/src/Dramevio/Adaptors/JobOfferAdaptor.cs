/*
 * Converts job offer data between three shapes: a wide select row, the JobOffer business object,
 * and a narrow transfer object. CreateBusinessObject copies the select row's core offer fields
 * plus the joined person, company, contact, job, status and image fields used for display, and
 * parses an optional XML list of submission levels. CreateBusinessObjectFromDto and
 * CreateDataTransferObject map only the same core set of editable offer fields, each the reverse
 * of the other. Enum values cross the boundary as numbers and are cast on each side, so the
 * numeric values in the data must match the enum definitions.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Dramevio.Interfaces.Common;

namespace Ixledor.Dramevio.Adaptors
{
	/// <summary>Adaptor for JobOffer entities</summary>
	public class JobOfferAdaptor : CommonWorkspaceAdaptor<IJobOffer, IJobOfferSelectDto, IJobOfferDto>
	{
		/// <summary>Create a DAO object from a dataview object.</summary>
		/// <param name="item"></param>
		/// <returns>The DAO object</returns>
		public override IJobOffer CreateBusinessObject(IJobOfferSelectDto item)
		{
			// Most fields are copied as they stand, but a few are normalised here. A null
			// PersonSubmissionId becomes 0, and a null PlacementCalculatedStatus becomes
			// PlacementCalculatedStatus.None, so both are never null on the result. Numeric codes
			// are cast to ChargePaymentInterval, JobOfferStatus, WorkType, DramevioTableId and the
			// submission level enums without any range check, so an unknown code yields an
			// undefined enum value rather than an error. Both RecordImagePermissionGroup objects,
			// with their nested RecordImage, are created every time, even when every image column
			// is null, so callers can read their members without a null check on the group.
			var businessObject = new JobOffer
			{
				PersonId = item.PersonId,
				JobId = item.JobId,
				CompanyContactId = item.CompanyContactId,
				StartDateTime = item.StartDateTime,
				ChargeValue = item.ChargeValue,
				PaymentValue = item.PaymentValue,
				ChargeInterval = (ChargePaymentInterval?)item.ChargeInterval,
				PaymentInterval = (ChargePaymentInterval)item.PaymentInterval,
				PaymentCurrencyId = item.PaymentCurrencyId,
				PaymentCurrency = item.PaymentCurrency,
				ChargeCurrencyId = item.ChargeCurrencyId,
				Details = item.Details,
				StatusListItemId = item.StatusListItemId,
				SpecialConditions = item.SpecialConditions,
				PerksAndBenefits = item.PerksAndBenefits,
				Conditions = item.Conditions,
				IsConditional = item.IsConditional,
				EndDateTime = item.EndDateTime,
				CreatedUserFirstName = item.CreatedUserFirstName,
				CreatedUserLastName = item.CreatedUserLastName,
				ModifiedUserFirstName = item.ModifiedUserFirstName,
				ModifiedUserLastName = item.ModifiedUserLastName,
				PersonSubmissionLevelId = item.PersonSubmissionLevelId,
				ObtainedByUserId = item.ObtainedByUserId,
				OfferNumber = item.OfferNumber,
				AccessUserGroupId = item.AccessUserGroupId,
				PersonSubmissionId = item.PersonSubmissionId ?? default(int),
				ReminderId = item.ReminderId,
				ReminderDateTime =item.ReminderDateTime,
				SourceTableId = (DramevioTableId?)item.SourceTableId,
				SourceRecordId = item.SourceRecordId,
				MediaChannelListItemId = item.MediaChannelListItemId,
				CompanyContactTitle = item.CompanyContactTitle,
				CompanyContactFirstName = item.CompanyContactFirstName,
				CompanyContactMiddleName = item.CompanyContactMiddleName,
				CompanyContactLastName = item.CompanyContactLastName,
				CompanyContactJobTitle = item.CompanyContactJobTitle,
				DefaultTelephone = item.DefaultTelephone,
				DefaultEmail = item.DefaultEmail,
				StatusName = item.StatusName,
				StatusColour = item.StatusColour,
				StatusType = (JobOfferStatus)item.StatusType,
				JobTitle = item.JobTitle,
				CompanyId = item.CompanyId,
				JobReference = item.JobReference,
				JobStartDate = item.JobStartDate,
				JobEndDate = item.JobEndDate,
				WorkType = (WorkType)item.WorkType,
				JobStatusListItemId = item.JobStatusListItemId,
				JobStatusName = item.JobStatusName,
				JobStatusColour = item.JobStatusColour,
				JobCompanyContactId = item.JobCompanyContactId,
				JobCompanyContactTitle = item.JobCompanyContactTitle,
				JobCompanyContactFirstName = item.JobCompanyContactFirstName,
				JobCompanyContactMiddleName = item.JobCompanyContactMiddleName,
				JobCompanyContactLastName = item.JobCompanyContactLastName,
				JobCompanyContactJobTitle = item.JobCompanyContactJobTitle,
				JobCompanyContactDefaultTelephone = item.JobCompanyContactDefaultTelephone,
				JobCompanyContactDefaultEmail = item.JobCompanyContactDefaultEmail,
				CompanyName = item.CompanyName,
				PersonTitle = item.PersonTitle,
				PersonFirstName = item.PersonFirstName,
				PersonMiddleName = item.PersonMiddleName,
				PersonLastName = item.PersonLastName,
				PersonDefaultTelephone = item.PersonDefaultTelephone,
				PersonDefaultEmail = item.PersonDefaultEmail,
				PersonStatusListItemId = item.PersonStatusListItemId,
				PersonStatusName = item.PersonStatusName,
				PersonStatusColour = item.PersonStatusColour,
				IsActive = item.IsActive,
				RejectedDate = item.RejectedDate,
				SourceMediaId = item.SourceMediaId,
				SourceMediaName = item.SourceMediaName,
				CvSubmittedDateTime = item.CvSubmittedDateTime,
				CvSubmittedUserFirstName = item.CvSubmittedUserFirstName,
				CvSubmittedUserLastName = item.CvSubmittedUserLastName,
				ExpiryDays = item.ExpiryDays,
				CvSubmittedElapsedDays = item.CvSubmittedElapsedDays,
				CompanyAttributeCount = item.CompanyAttributeCount,
				ApprovedByUserId = item.ApprovedByUserId,
				ObtainedByUserFirstName = item.ObtainedByUserFirstName,
				ObtainedByUserLastName = item.ObtainedByUserLastName,
				SuppliedByRecordId = item.SuppliedByRecordId,
				SuppliedByTableId = (DramevioTableId?)item.SuppliedByTableId,
				SuppliedByPersonTitle = item.SuppliedByPersonTitle,
				SuppliedByPersonFirstName = item.SuppliedByPersonFirstName,
				SuppliedByPersonMiddleName = item.SuppliedByPersonMiddleName,
				SuppliedByPersonLastName = item.SuppliedByPersonLastName,
				SuppliedByCompanyName = item.SuppliedByCompanyName,
				SourceName1 = item.SourceName1,
				SourceName2 = item.SourceName2,
				CurrentPersonSubmissionLevelId = item.CurrentPersonSubmissionLevelId,
				CurrentPersonSubmissionLevelStatusName = item.CurrentPersonSubmissionLevelStatusName,
				CurrentPersonSubmissionLevelType = (PersonSubmissionLevelRecordType?)item.CurrentPersonSubmissionLevelType,
				CurrentPersonSubmissionLevelSendStatus = (SubmissionPostingStatus?)item.CurrentPersonSubmissionLevelSendStatus,
				RecordCount = item.RecordCount,
				PreviousSubmissionLevelId = item.PreviousSubmissionLevelId,
				PreviousLevelRecordType = (PersonSubmissionLevelRecordType?)item.PreviousLevelRecordType,
				IsHighestLevelActive = item.IsHighestLevelActive,
				IsHighestLevelDraft = item.IsHighestLevelDraft,
				PlacementId = item.PlacementId,
				RecordImagePermissionGroup = new RecordImagePermissionGroup
				{
					RecordImage = new RecordImage
					{
						ImageDateTime = item.ImageDateTime,
						ImageDocumentFileId = item.ImageDocumentFileId,
						ImageDocumentId = item.ImageDocumentId,
						ImageRecordId = item.ImageRecordId,
						ImageTableId = (DramevioTableId?)item.ImageTableId,
					},
					ImagePermissionGroupId = item.ImagePermissionGroupId,
				},
				LastConfirmationSentDateTime = item.LastConfirmationSentDateTime,
				IsAssociatedJobOpen = item.IsAssociatedJobOpen,
				CompanyRecordImagePermissionGroup = new RecordImagePermissionGroup
				{
					RecordImage = new RecordImage
					{
						ImageDateTime = item.CompanyImageDateTime,
						ImageDocumentFileId = item.CompanyImageDocumentFileId,
						ImageDocumentId = item.CompanyImageDocumentId,
						ImageRecordId = item.CompanyImageRecordId,
						ImageTableId = (DramevioTableId?)item.CompanyImageTableId,
					},
					ImagePermissionGroupId = item.CompanyImagePermissionGroupId
				},
				CompanyStatusColour = item.CompanyStatusColour,
				IsLatestOffer = item.IsLatestOffer,
				HighestOfferNumber = item.HighestOfferNumber,
				Notes = item.Notes,
				PlacementCalculatedStatus = (PlacementCalculatedStatus?)item.PlacementCalculatedStatus ?? PlacementCalculatedStatus.None,
				HighestLevelStatusName = item.HighestLevelStatusName,
				CurrentEntityNumber = item.CurrentEntityNumber,
			};
			// SubmissionLevelsData holds XML text with a list of submission level record types. It
			// is parsed only when it is non-empty, so a null or empty string leaves
			// AssociatedSubmissionLevels at whatever value the JobOffer constructor gives it.
			if (!string.IsNullOrEmpty(item.SubmissionLevelsData))
			{
				// XmlDataHelper.GetValueList is typed to PersonSubmissionLevelRecordType, so each
				// value read from the XML is taken as that enum. Any value it returns replaces the
				// default list rather than adding to it.
				businessObject.AssociatedSubmissionLevels = XmlDataHelper.GetValueList<PersonSubmissionLevelRecordType>(item.SubmissionLevelsData);
			}
			// The returned object carries both editable and display-only data. Only the editable
			// subset survives a later CreateDataTransferObject call.
			return businessObject;
		}
		/// <summary>Create a business object from a transfer object.</summary>
		/// <param name="item"></param>
		/// <returns>The business object</returns>
		public override IJobOffer CreateBusinessObjectFromDto(IJobOfferDto item)
		{
			// Only the core editable fields are mapped here. The display fields stay at their
			// defaults: names, status names and colours, image groups, PaymentCurrency,
			// PersonSubmissionId and AssociatedSubmissionLevels. An object built from a transfer
			// object therefore cannot stand in for one built from a select row wherever display
			// data is read. Adding a field to the transfer object needs matching lines here and in
			// CreateDataTransferObject, or the field is lost on the round trip.
			return new JobOffer
				{
					PersonId = item.PersonId,
					JobId = item.JobId,
					CompanyContactId = item.CompanyContactId,
					StartDateTime = item.StartDateTime,
					ChargeValue = item.ChargeValue,
					PaymentValue = item.PaymentValue,
					ChargeInterval = (ChargePaymentInterval?)item.ChargeInterval,
					PaymentInterval = (ChargePaymentInterval)item.PaymentInterval,
					PaymentCurrencyId = item.PaymentCurrencyId,
					ChargeCurrencyId = item.ChargeCurrencyId,
					Details = item.Details,
					StatusListItemId = item.StatusListItemId,
					SpecialConditions = item.SpecialConditions,
					PerksAndBenefits = item.PerksAndBenefits,
					Conditions = item.Conditions,
					IsConditional = item.IsConditional,
					EndDateTime = item.EndDateTime,
					ApprovedByUserId = item.ApprovedByUserId,
					PersonSubmissionLevelId = item.PersonSubmissionLevelId,
					ObtainedByUserId = item.ObtainedByUserId,
					OfferNumber = item.OfferNumber
				};
		}
		/// <summary>Create a transfer object from a business object.</summary>
		/// <param name="item"></param>
		/// <returns>The dao object</returns>
		public override IJobOfferDto CreateDataTransferObject(IJobOffer item)
		{
			// This is the exact reverse of CreateBusinessObjectFromDto over the same field list. A
			// null JobId or CompanyContactId is sent as 0. For example, an offer with JobId null
			// produces a transfer object with JobId 0, and CreateBusinessObjectFromDto then copies
			// that 0 back, not null. ChargeInterval is cast to byte?, so an unset interval stays
			// null. PaymentInterval is cast to a plain byte, so it is always sent as a number.
			var transferObject = new JobOfferDto
				{
					PersonId = item.PersonId,
					JobId = item.JobId ?? default(int),
					CompanyContactId = item.CompanyContactId ?? default(int),
					StartDateTime = item.StartDateTime,
					ChargeValue = item.ChargeValue,
					PaymentValue = item.PaymentValue,
					ChargeInterval = (byte?)item.ChargeInterval,
					PaymentInterval = (byte)item.PaymentInterval,
					PaymentCurrencyId = item.PaymentCurrencyId,
					ChargeCurrencyId = item.ChargeCurrencyId,
					Details = item.Details,
					StatusListItemId = item.StatusListItemId,
					SpecialConditions = item.SpecialConditions,
					PerksAndBenefits = item.PerksAndBenefits,
					Conditions = item.Conditions,
					IsConditional = item.IsConditional,
					EndDateTime = item.EndDateTime,
					ApprovedByUserId = item.ApprovedByUserId,
					PersonSubmissionLevelId = item.PersonSubmissionLevelId,
					ObtainedByUserId = item.ObtainedByUserId,
					OfferNumber = item.OfferNumber
				};
			// The transfer object is returned without further changes. Display-only data from the
			// select row, such as names, statuses and images, is never included in it.
			return transferObject;
		}
	}
}
