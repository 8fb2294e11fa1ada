using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.Lib.Common;
using System;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IBusinessTerms : ICommonBusinessObject
    {
            /// <summary>
        /// Set when these terms are derived from another set of business terms.
        /// </summary>
        int? ParentBusinessTermsId { get; set; }
        string Name { get; set; }
        /// <summary>
        /// The brand user group that we are accepting this business terms for
        /// </summary>
        int? BrandUserGroupId { get; set; }
        DramevioTableId TableId { get; set; }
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
        bool IsTemporary { get; set; }
        bool IsContract { get; set; }
        bool IsPermanent { get; set; }
        /// <summary>
        /// Null when no single fee type applies.
        /// </summary>
        PlacementFeeType? SingleFeeType { get; set; }
        /// <summary>
        /// Used when we insert documents as needed in the database
        /// </summary>
        PackVersion DocumentCompressionVersion { get; set; }
        /// <summary>
        /// Packing version applied to documents when they are inserted, alongside
        /// DocumentCompressionVersion.
        /// </summary>
        PackVersion InsertDocumentEncryptionVersion { get; set; }
        /// <summary>
        /// Xml document for the documents (Users documents use a much older stored procedure which expects a different xml format)
        /// </summary>
        string InsertDocumentXmlData { get; set; }
        /// <summary>
        /// Xml document for the placement fees (Placement fees follow a similar pattern to documents, but they use a different stored procedure in the database)
        /// </summary>
        string InsertPlacementFeeXmlData { get; set; }
        /// <summary>
        /// Xml document for the rebate stages (Rebate stages follow a similar pattern to documents, but they use a different stored procedure in the database)
        /// </summary>
        string InsertRebateStageXmlData { get; set; }
        /// <summary>
        /// True only when the status list item's system type is Agreed. A null system type gives
        /// false.
        /// </summary>
        bool IsStatusAgreed { get; }
        BusinessTermsStatus? StatusListItemSystemType { get; set; }
        string StatusListItemName { get; set; }
        List<IPlacementFee> PlacementFees { get; set; }
        List<IRebateStage> RebateStages { get; set; }
}
}
