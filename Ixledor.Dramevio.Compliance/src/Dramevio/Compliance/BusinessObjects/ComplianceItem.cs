using System;
using System.Collections.Generic;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;


namespace Ixledor.Dramevio.Compliance.BusinessObjects
{
     /// <summary> a business object implementing the IComplianceItem interface </summary>
     public class ComplianceItem: CommonBusinessObject, IComplianceItem
     {
         /// <summary>
         /// Gets or sets the value of the ParentTableId field.
         /// </summary>
         public DramevioTableId ParentTableId
         {
             // ParentTableId and ParentRecordId must be read together; a ParentRecordId only
             // identifies a record alongside its table.
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the ParentRecordId field.
         /// </summary>
         public int ParentRecordId
         {
             get;
             set;
         }
         /// <summary>
         /// Gets or sets the value of the UserFieldId field.
         /// </summary>
         public int? UserFieldId
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the CompliantLevel field.
         /// </summary>
         public CompliantLevel CompliantLevel
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the ComplianceItemType field.
         /// </summary>
         public ComplianceRequiredOption ComplianceItemType
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the CustomFieldName field.
         /// </summary>
         public string CustomFieldName
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the CustomFieldDataType field.
         /// </summary>
         public DramevioDataType? CustomFieldDataType
         {
             get;
             set;
         }

         /// <summary>
         ///     Gets or sets the value of the valid bool compliant value field.
         /// </summary>
         public bool ValidBoolCompliantValue { get; set; }  = true;


         /// <summary>
         /// Gets or sets the value of the RequiresVerification field.
         /// </summary>
         public bool RequiresVerification
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the AllowPartialCompliance field.
         /// </summary>
         public bool AllowPartialCompliance
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the AllowUnverified field.
         /// </summary>
         public bool AllowUnverified
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the LowerRequiredValue field.
         /// </summary>
         public int? LowerRequiredValue
         {
             // Either bound may be null, and this object does not require LowerRequiredValue to be
             // at most UpperRequiredValue.
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the UpperRequiredValue field.
         /// </summary>
         public int? UpperRequiredValue
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the GroupCondition field.
         /// </summary>
         public ComplianceItemGroupOption GroupCondition
         {
             // ComplianceItemStatus.GetStatus reads this for group items. All needs every child
             // Compliant, Minimum needs at least MinimumNumberOfItems, and any other value leaves
             // the stored Status unchanged.
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the MinimumNumberOfItems field.
         /// </summary>
         public int? MinimumNumberOfItems
         {
             // Read only under the Minimum group condition. A null value makes the lifted >=
             // comparison false there, so the group reports NonCompliant whatever its children
             // hold.
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the CoverOption field.
         /// </summary>
         public ComplianceItemCoverOption CoverOption
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the RequiredDaysRemaining field.
         /// </summary>
         public int? RequiredDaysRemaining
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the RequiresAttachment field.
         /// </summary>
         public bool RequiresAttachment
         {
             get;
             set;
         }
         /// <summary>
         /// Gets or sets the value of the IsIndustry field.
         /// </summary>
         public bool IsIndustry{ get; set; }

         /// <summary>
         /// Gets or sets a value indicating if the item has a valid Bool Compliant value
         /// <remarks>Added so that the status of a user field of item type BoolItem in a group can be displayed correctly and accurately
         /// assumes that all user fields from the 3 user fields tables with this item type have a boolean value</remarks>
         /// </summary>
         public bool HasBoolCompliantValidValue{ get; set; }

         /// <summary>
         /// Gets or sets the value of the ReferenceOption field.
         /// </summary>
         public ComplianceReferenceOption ReferenceOption
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the ReferenceTargetDate field.
         /// </summary>
         public DateTime? ReferenceTargetDate
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the GroupName field.
         /// </summary>
         public string GroupName
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the BooleanCompliantValueName field.
         /// </summary>
         public string BooleanCompliantValueName
         {
             get;
             set;
         }
         /// <summary>
         /// Gets whether the item is a date range custom field or not.
         /// </summary>
         public bool IsDateRangeCustomField
         {
             // True only for a CustomField item whose data type is UserFieldDateRange. A null
             // CustomFieldDataType gives false even for a CustomField item.
             get { return ComplianceItemType == ComplianceRequiredOption.CustomField  && CustomFieldDataType == DramevioDataType.UserFieldDateRange; }
         }
         /// <summary>
         /// Gets or sets the value of the GroupLevel field.
         /// </summary>
         public int GroupLevel
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the IsIgnored field.
         /// </summary>
         public bool IsIgnored
         {
             // ComplianceItemStatus.IsIgnored reads this flag and reports false when no item is
             // attached.
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the CanApplicantUpdate field.
         /// </summary>
         public bool CanApplicantUpdate
         {
             get;
             set;
         }

         /// <summary>
         /// Gets or sets the value of the ChargeType field.
         /// </summary>
         public ComplianceChargeType? ChargeType
         {
             get;
             set;
         }

         /// <summary>
         ///     Gets or sets the continuous reference months.
         ///         The default is (12 months)
         /// </summary>
         public int ContinuousReferenceMonths { get; set; } = 12;

         /// <summary>
         /// Gets or sets the value of the MinimumReferenceGapDays field.
         /// </summary>
         public int MinimumReferenceGapDays
         {
             get;
             // Default of 2 days holds until a loaded value replaces it. ContinuousReferenceMonths
             // likewise starts at 12 and ValidBoolCompliantValue at true.
             set;
         } = 2;

         /// <summary>
         /// Gets the list of compliance links.
         /// </summary>
         public IList<IComplianceRecordLink> Links
         {
             // Not initialised by this class, so Links is null until assigned and must be checked
             // before iterating.
             get;
             set;
         }
         /// <summary>
         ///     Gets whether or not this item is a group type item
         /// </summary>
         public bool IsGroupType
         {
             get
             {
                 // Mutual-exclusive items count as group types here, although ComplianceItemStatus
                 // creates child lists only for CompliantInAll and CompliantInMinimumNumber.
                 return ComplianceItemType == ComplianceRequiredOption.CompliantInAll ||
                        ComplianceItemType == ComplianceRequiredOption.CompliantInMinimumNumber ||
                        ComplianceItemType == ComplianceRequiredOption.CompliantInMutualExclusive;
             }
         }
         /// <summary>
         ///     Gets whether or not this item is showing the assigned to record
         /// </summary>
         public bool IsShowingAssignedToRecord
         {
             // False for every group type and for IndustryMenu items. Every other item type shows
             // its assigned record.
             get { return (IsGroupType == false) && (ComplianceItemType != ComplianceRequiredOption.IndustryMenu); }
         }
     }
}
