using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IBusinessTermsSelectDto : ICommonDataTransferObject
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
        string StatusListItemName { get; set; }
        int? StatusListItemSystemType { get; set; }
        /// <summary>
        /// Colour and system type come from the status list item and stay null when no status is
        /// set.
        /// </summary>
        int? StatusListItemColour { get; set; }
        int? NegotiatingCompanyContactId { get; set; }
        string NegotiatingContactJobTitle { get; set; }
        int? NegotiatingUserId { get; set; }
        string NegotiatingContactTitle { get; set; }
        string NegotiatingContactFirstName { get; set; }
        string NegotiatingContactMiddleName { get; set; }
        string NegotiatingContactLastName { get; set; }
        string NegotiatingUserFirstName { get; set; }
        string NegotiatingUserLastName { get; set; }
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
        string RebateStageData { get; set; }
        string PlacementFeeData { get; set; }
        string DocumentData { get; set; }
}
}
