/*
 * Converts business terms records between three shapes: the select row read from storage, the
 * business object, and the write DTO. CreateBusinessObject builds the fullest object, including
 * display-only status and negotiator names and child rebate stages, placement fees and documents
 * parsed from XML columns. CreateBusinessObjectFromDto rebuilds only the editable fields and keys.
 * CreateDataTransferObject sends those fields back together with the insert XML payloads and
 * document version numbers, so a round trip through the DTO drops the display-only data and the
 * parsed child lists.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    public class BusinessTermsAdaptor : CommonWorkspaceAdaptor<IBusinessTerms, IBusinessTermsSelectDto, IBusinessTermsDto>
    {
		#region ICustomAdaptor
		#region CreateBusinessObject

        /// <summary>
        /// Builds the read-side object. Casting TableId from int to DramevioTableId does no range
        /// check, so an unknown number becomes an unnamed enum value rather than an error.
        /// </summary>
        public override IBusinessTerms CreateBusinessObject(IBusinessTermsSelectDto item)
		{
            // Nullable codes such as StatusListItemSystemType and SingleFeeType are converted only
            // when present, so a missing code stays null instead of becoming the enum's zero
            // member. Each of the three child lists is read from its own XML text column on the
            // select row through one XmlDataHelper call.
            return new BusinessTerms
            {
				ParentBusinessTermsId = item.ParentBusinessTermsId,
				Name = item.Name,
				BrandUserGroupId = item.BrandUserGroupId,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				EffectiveDate = item.EffectiveDate,
				RenewalDate = item.RenewalDate,
				StatusListItemId = item.StatusListItemId,
				StatusListItemName = item.StatusListItemName,
				StatusListItemSystemType = item.StatusListItemSystemType.HasValue ? (BusinessTermsStatus?)item.StatusListItemSystemType : null,
				StatusListItemColour = item.StatusListItemColour,
				NegotiatingCompanyContactId = item.NegotiatingCompanyContactId,
				NegotiatingContactJobTitle = item.NegotiatingContactJobTitle,
				NegotiatingUserId = item.NegotiatingUserId,
				NegotiatingContactTitle = item.NegotiatingContactTitle,
				NegotiatingContactFirstName = item.NegotiatingContactFirstName,
				NegotiatingContactMiddleName = item.NegotiatingContactMiddleName,
				NegotiatingContactLastName = item.NegotiatingContactLastName,
				NegotiatingUserFirstName = item.NegotiatingUserFirstName,
				NegotiatingUserLastName = item.NegotiatingUserLastName,
				AgreedDateTime = item.AgreedDateTime,
				Notes = item.Notes,
				CurrencyId = item.CurrencyId,
				ProposedDate = item.ProposedDate,
				IsTemporary = item.IsTemporary,
				IsContract = item.IsContract,
				IsPermanent = item.IsPermanent,
				SingleFeeType = item.SingleFeeType.HasValue ? (PlacementFeeType?)item.SingleFeeType.Value : null,
				RebateStages = XmlDataHelper.MapXmlData<IRebateStage>(item.RebateStageData),
				PlacementFees = XmlDataHelper.MapXmlData<IPlacementFee>(item.PlacementFeeData),
				Documents = XmlDataHelper.MapXmlData<Interfaces.Documents.BusinessObjects.IDocument>(item.DocumentData),
            };
		}

        /// <summary>
        /// Serves the write path. Only editable fields and keys are copied, so the status name,
        /// colour and system type, the negotiator names, and the rebate, fee and document lists
        /// stay unset on the result.
        /// </summary>
        public override IBusinessTerms CreateBusinessObjectFromDto(IBusinessTermsDto item)
        {
            return new BusinessTerms
            {
				ParentBusinessTermsId = item.ParentBusinessTermsId,
				Name = item.Name,
				BrandUserGroupId = item.BrandUserGroupId,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				EffectiveDate = item.EffectiveDate,
				RenewalDate = item.RenewalDate,
				StatusListItemId = item.StatusListItemId,
				NegotiatingCompanyContactId = item.NegotiatingCompanyContactId,
				NegotiatingUserId = item.NegotiatingUserId,
				AgreedDateTime = item.AgreedDateTime,
				Notes = item.Notes,
                CurrencyId = item.CurrencyId,
                ProposedDate = item.ProposedDate,
				IsTemporary = item.IsTemporary,
				IsContract = item.IsContract,
				IsPermanent = item.IsPermanent,
				SingleFeeType = item.SingleFeeType.HasValue ? (PlacementFeeType?)item.SingleFeeType.Value : null,
            };
        }

		#endregion

		#region CreateDataTransferObject

		/// <summary>
		/// Enums go back to their numbers: TableId becomes an int and SingleFeeType a nullable
		/// byte, with null kept as null. Children are not sent as lists. Instead, the object's
		/// insert XML strings for documents, placement fees and rebate stages pass through
		/// unchanged, along with the document compression and encryption version numbers cast to
		/// int.
		/// </summary>
		public override IBusinessTermsDto CreateDataTransferObject(IBusinessTerms item)
		{
			return new DataTransferObjects.BusinessTermsDto
			{
				ParentBusinessTermsId = item.ParentBusinessTermsId,
				Name = item.Name,
				BrandUserGroupId = item.BrandUserGroupId,
				TableId = (int)item.TableId,
				RecordId = item.RecordId,
				EffectiveDate = item.EffectiveDate,
				RenewalDate = item.RenewalDate,
				StatusListItemId = item.StatusListItemId,
				NegotiatingCompanyContactId = item.NegotiatingCompanyContactId,
				NegotiatingUserId = item.NegotiatingUserId,
				AgreedDateTime = item.AgreedDateTime,
				Notes = item.Notes,
                CurrencyId = item.CurrencyId,
				ProposedDate = item.ProposedDate,
				IsTemporary = item.IsTemporary,
				IsContract = item.IsContract,
				IsPermanent = item.IsPermanent,
				SingleFeeType = item.SingleFeeType.HasValue ? (byte?)item.SingleFeeType.Value : null,
				DocumentCompressionVersion = (int)item.DocumentCompressionVersion,
				InsertDocumentEncryptionVersion = (int)item.InsertDocumentEncryptionVersion,
				InsertDocumentXmlData = item.InsertDocumentXmlData,
				InsertPlacementFeeXmlData = item.InsertPlacementFeeXmlData,
				InsertRebateStageXmlData = item.InsertRebateStageXmlData,
			};
		}

		#endregion

		#endregion
	}
}
