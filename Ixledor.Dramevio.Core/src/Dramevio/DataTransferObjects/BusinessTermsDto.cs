using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Lib;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// Business terms attached to a record named by TableId and RecordId, which may be a company.
    /// </summary>
    public class BusinessTermsDto : CommonDataTransferObject, IBusinessTermsDto
    {
        #region Property Members

        public int? ParentBusinessTermsId { get; set; }       //parent company business terms id.            
        public string Name { get; set; }
        public int? BrandUserGroupId { get; set; }            //brand AccessGrp.

        /// <summary>
        /// TableId together with RecordId identifies the linked record; neither is nullable, so
        /// both must be set.
        /// </summary>
        public int TableId { get; set; }       //Table id of item we are linking to (can be company)
        public int RecordId { get; set; }      //Record id of item we are linking to

        public DateTime? EffectiveDate { get; set; }       //Date which business terms came into effect
        public DateTime? RenewalDate { get; set; }         //Date which business terms will be renewed
        public int? StatusListItemId { get; set; }
        
        public int? NegotiatingCompanyContactId { get; set; }     //Person (Client contatct) that is responsible for the negotiations
        public string Notes { get; set; }              //Notes for business terms

        public int? NegotiatingUserId { get; set; }
        public DateTime? AgreedDateTime { get; set; }
        public int CurrencyId { get; set; }

        public DateTime? ProposedDate { get; set; }

        /// <summary>
        /// The three flags are independent, so one set of terms can cover temporary, contract and
        /// permanent work at once.
        /// </summary>
        public bool IsTemporary { get; set; }
        public bool IsContract { get; set; }
        public bool IsPermanent { get; set; }

        /// <summary>
        /// The encryption and compression versions describe how InsertDocumentXmlData is stored, so
        /// they must match the form of that data.
        /// </summary>
        public int InsertDocumentEncryptionVersion { get; set; }               //param1
        public int DocumentCompressionVersion { get; set; }       //param2
        public string InsertDocumentXmlData { get; set; }       //xml data
        /// <summary>
        /// Placement fee and rebate stage rows travel as XML text for insert; the select type
        /// returns them in PlacementFeeData and RebateStageData.
        /// </summary>
        public string InsertPlacementFeeXmlData { get; set; }       //xml data
        public string InsertRebateStageXmlData { get; set; }       //xml data
        public byte? SingleFeeType { get; set; }       //placement fee type

        #endregion
    }
}
