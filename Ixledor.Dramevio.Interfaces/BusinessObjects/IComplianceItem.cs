using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IComplianceItem : ICommonBusinessObject
    {
        /// <summary>
        /// Gets the list of compliance links.
        /// </summary>
        IList<IComplianceRecordLink> Links { get; set; }
        /// <summary>
        /// Gets or sets the value of the ParentTableId field.
        /// </summary>
        DramevioTableId ParentTableId { get; set; }
        /// <summary>
        /// Gets or sets the value of the ParentRecordId field.
        /// </summary>
        int ParentRecordId { get; set; }
        /// <summary>
        /// Gets or sets the value of the UserFieldId field.
        /// </summary>
        int? UserFieldId { get; set; }
        /// <summary>
        /// Gets or sets the value of the CompliantLevel field.
        /// </summary>
        CompliantLevel CompliantLevel { get; set; }
        /// <summary>
        /// Gets or sets the value of the ComplianceItemType field.
        /// </summary>
        ComplianceRequiredOption ComplianceItemType { get; set; }
        /// <summary>
        /// Gets or sets the value of the AllowPartialCompliance field.
        /// </summary>
        bool AllowPartialCompliance { get; set; }
        /// <summary>
        /// Gets or sets the value of the AllowUnverified field.
        /// </summary>
        bool AllowUnverified { get; set; }
        /// <summary>
        /// Gets or sets the value of the LowerRequiredValue field.
        /// </summary>
        int? LowerRequiredValue { get; set; }
        /// <summary>
        /// Gets or sets the value of the UpperRequiredValue field.
        /// </summary>
        int? UpperRequiredValue { get; set; }
        /// <summary>
        /// Gets or sets the value of the GroupCondition field.
        /// </summary>
        ComplianceItemGroupOption GroupCondition { get; set; }
        /// <summary>
        /// Gets or sets the value of the MinimumNumberOfItems field.
        /// </summary>
        int? MinimumNumberOfItems { get; set; }
        /// <summary>
        /// Gets or sets the value of the CoverOption field.
        /// </summary>
        ComplianceItemCoverOption CoverOption { get; set; }
        /// <summary>
        /// Gets or sets the value of the RequiredDaysRemaining field.
        /// </summary>
        int? RequiredDaysRemaining { get; set; }
        /// <summary>
        /// Gets or sets the value of the RequiresAttachment field.
        /// </summary>
        bool RequiresAttachment { get; set; }
        /// <summary>
        /// Gets or sets a value indicating if the item has a valid Bool Compliant value
        /// <remarks>Added so that the status of a user field of item type BoolItem in a group can be displayed correctly and accurately
        /// assumes that all user fields from the 3 user fields tables with this item type have a boolean value</remarks>
        /// </summary>
        bool HasBoolCompliantValidValue { get; set; }
        /// <summary>
        ///     Gets or sets the value of the valid bool compliant value field.
        /// </summary>
        bool ValidBoolCompliantValue { get; set; }
        /// <summary>
        /// Gets or sets the value of the ReferenceOption field.
        /// </summary>
        ComplianceReferenceOption ReferenceOption { get; set; }
        /// <summary>
        ///     Gets or sets the continuous reference months.
        ///         The default is (12 months)
        /// </summary>
        int ContinuousReferenceMonths { get; set; }
        /// <summary>
        /// Gets or sets the value of the MinimumReferenceGapDays field.
        /// </summary>
        int MinimumReferenceGapDays { get; set; }
        /// <summary>
        /// Gets or sets the value of the GroupName field.
        /// </summary>
        string GroupName { get; set; }
        /// <summary>
        /// Gets or sets the value of the IsIgnored field.
        /// </summary>
        bool IsIgnored { get; set; }
        /// <summary>
        /// Gets or sets the value of the CanApplicantUpdate field.
        /// </summary>
        bool CanApplicantUpdate { get; set; }
        /// <summary>
        /// Gets or sets the value of the ReferenceTargetDate field.
        /// </summary>
        DateTime? ReferenceTargetDate { get; set; }
        /// <summary>
        /// Gets or sets the value of the ChargeType field.
        /// </summary>
        ComplianceChargeType? ChargeType { get; set; }
        /// <summary>
        /// Gets or sets the value of the IsIndustry field.
        /// </summary>
        bool IsIndustry { get; set; }
        /// <summary>
        ///     Gets whether or not this item is a group type item
        /// </summary>
        bool IsGroupType { get; }
        /// <summary>
        /// Gets or sets the value of the RequiresVerification field.
        /// </summary>
        bool RequiresVerification { get; set; }
    }
}
