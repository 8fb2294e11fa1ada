using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IBusinessTermsDto : ICommonDataTransferObject
    {
            int? ParentBusinessTermsId { get; set; }
        string Name { get; set; }
        int? BrandUserGroupId { get; set; }
        /// <summary>
        /// TableId together with RecordId identifies the linked record; neither is nullable, so
        /// both must be set.
        /// </summary>
        int TableId { get; set; }
        int RecordId { get; set; }
        DateTime? EffectiveDate { get; set; }
        DateTime? RenewalDate { get; set; }
        int? StatusListItemId { get; set; }
        int? NegotiatingCompanyContactId { get; set; }
        int? NegotiatingUserId { get; set; }
        DateTime? AgreedDateTime { get; set; }
        string Notes { get; set; }
        int CurrencyId { get; set; }
        DateTime? ProposedDate { get; set; }
        /// <summary>
        /// The three flags are independent, so one set of terms can cover temporary, contract and
        /// permanent work at once.
        /// </summary>
        bool IsTemporary { get; set; }
        bool IsContract { get; set; }
        bool IsPermanent { get; set; }
        byte? SingleFeeType { get; set; }
        /// <summary>
        /// The encryption and compression versions describe how InsertDocumentXmlData is stored, so
        /// they must match the form of that data.
        /// </summary>
        int InsertDocumentEncryptionVersion { get; set; }
        int DocumentCompressionVersion { get; set; }
        string InsertDocumentXmlData { get; set; }
        /// <summary>
        /// Placement fee and rebate stage rows travel as XML text for insert; the select type
        /// returns them in PlacementFeeData and RebateStageData.
        /// </summary>
        string InsertPlacementFeeXmlData { get; set; }
        string InsertRebateStageXmlData { get; set; }
}
}
