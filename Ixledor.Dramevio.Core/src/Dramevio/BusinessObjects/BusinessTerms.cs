using System;
using System.Collections.Generic;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Business terms agreed with a company or contact, identified by TableId and RecordId. They
    /// carry placement fees, rebate stages and documents, which are sent to the database as XML.
    /// </summary>
    public class BusinessTerms : CommonBusinessObject, IBusinessTerms
    {
        #region IDataProxy & Stored Procedure objects
        /// <summary>
        /// Set when these terms are derived from another set of business terms.
        /// </summary>
        public int? ParentBusinessTermsId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The brand user group that we are accepting this business terms for
        /// </summary>
        public int? BrandUserGroupId { get; set; }

        public DramevioTableId TableId { get; set; }

        public int RecordId { get; set; }

        public DateTime? EffectiveDate { get; set; }

        public DateTime? RenewalDate { get; set; }

        public int? StatusListItemId { get; set; }

        public string StatusListItemName { get; set; }

        public int? StatusListItemColour { get; set; }

        public BusinessTermsStatus? StatusListItemSystemType { get; set; }

        public int? NegotiatingCompanyContactId { get; set; }

        public string NegotiatingContactTitle { get; set; }

        public string NegotiatingContactFirstName { get; set; }

        public string NegotiatingContactMiddleName { get; set; }

        public string NegotiatingContactLastName { get; set; }

        public string NegotiatingContactJobTitle { get; set; }

        public List<IPlacementFee> PlacementFees { get; set; }

        public List<IRebateStage> RebateStages { get; set; }

        public List<IDocument> Documents { get; set; }

        public string NegotiatingUserFirstName { get; set; }

        public string NegotiatingUserLastName { get; set; }

        public int? NegotiatingUserId { get; set; }

        public string Notes { get; set; }

        public DateTime? AgreedDateTime { get; set; }
        #endregion

        #region Convenience properties
        public string NegotiatingUserName => PersonNameHelper.FullName(NegotiatingUserFirstName, NegotiatingUserLastName);

        public string NegotiatingContactName => PersonNameHelper.FullName(NegotiatingContactFirstName, NegotiatingContactLastName);

        /// <summary>
        /// True only when the status list item's system type is Agreed. A null system type gives
        /// false.
        /// </summary>
        public bool IsStatusAgreed => StatusListItemSystemType == BusinessTermsStatus.Agreed;

        public int CurrencyId { get; set; }

        public DateTime? ProposedDate { get; set; }

        public bool IsTemporary { get; set; }

        public bool IsContract { get; set; }

        public bool IsPermanent { get; set; }

        /// <summary>
        /// A null document list counts as having no attachments.
        /// </summary>
        public bool HasAttachments => (Documents?.Count ?? 0) > 0;

        /// <summary>
        /// Used when we insert documents as needed in the database
        /// </summary>
        public PackVersion DocumentCompressionVersion { get; set; }

        /// <summary>
        /// Packing version applied to documents when they are inserted, alongside
        /// DocumentCompressionVersion.
        /// </summary>
        public PackVersion InsertDocumentEncryptionVersion { get; set; }

        /// <summary>
        /// Xml document for the documents (Users documents use a much older stored procedure which expects a different xml format)
        /// </summary>
        public string InsertDocumentXmlData { get; set; }

        /// <summary>
        /// Xml document for the placement fees (Placement fees follow a similar pattern to documents, but they use a different stored procedure in the database)
        /// </summary>
        public string InsertPlacementFeeXmlData { get; set; }

        /// <summary>
        /// Xml document for the rebate stages (Rebate stages follow a similar pattern to documents, but they use a different stored procedure in the database)
        /// </summary>
        public string InsertRebateStageXmlData { get; set; }

        /// <summary>
        /// Null when no single fee type applies.
        /// </summary>
        public PlacementFeeType? SingleFeeType { get; set; }
        #endregion
    }
}
