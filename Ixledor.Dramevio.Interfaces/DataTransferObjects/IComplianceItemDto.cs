using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IComplianceItemDto : ICommonDataTransferObject
    {
        int ParentTableId { get; set; }
        int ParentRecordId { get; set; }
        int? UserFieldId { get; set; }
        byte CompliantLevel { get; set; }
        byte ComplianceItemType { get; set; }
        bool AllowPartialCompliance { get; set; }
        bool AllowUnverified { get; set; }
        /// <summary>
        /// LowerRequiredValue and UpperRequiredValue are each nullable independently, so a range
        /// may be open at either end.
        /// </summary>
        int? LowerRequiredValue { get; set; }
        int? UpperRequiredValue { get; set; }
        byte GroupCondition { get; set; }
        int? MinimumNumberOfItems { get; set; }
        byte CoverOption { get; set; }
        int? RequiredDaysRemaining { get; set; }
        bool RequiresAttachment { get; set; }
        /// <summary>
        /// ValidBoolCompliantValue only counts when HasBoolCompliantValidValue is true. Without
        /// that flag the false default cannot be told apart from a real false.
        /// </summary>
        bool HasBoolCompliantValidValue { get; set; }
        bool ValidBoolCompliantValue { get; set; }
        byte ReferenceOption { get; set; }
        int ContinuousReferenceMonths { get; set; }
        int MinimumReferenceGapDays { get; set; }
        string GroupName { get; set; }
        bool IsIgnored { get; set; }
        bool CanApplicantUpdate { get; set; }
        DateTime? ReferenceTargetDate { get; set; }
        byte? ChargeType { get; set; }
    }
}
