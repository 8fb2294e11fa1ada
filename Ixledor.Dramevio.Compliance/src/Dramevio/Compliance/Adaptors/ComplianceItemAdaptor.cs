/*
 * Maps compliance items between three shapes: select rows read from storage, DTOs, and business
 * objects. Numeric codes become enums on the way in and bytes or ints on the way out, each by a
 * plain cast. The select-row path copies the most: besides the shared fields it copies the custom
 * field name and data type, the verification flag, the boolean value name and the industry flag,
 * and parses link XML into record links. The two DTO methods carry only the shared set, so a
 * business object turned into a DTO and rebuilt from it comes back without those extra fields.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Compliance.BusinessObjects;
using Ixledor.Dramevio.Compliance.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;

namespace Ixledor.Dramevio.Compliance.Adaptors
{
    /// <summary>
    /// Overrides the base adaptor's three conversion methods, typed for compliance item select
    /// rows, business objects and DTOs.
    /// </summary>
    public class ComplianceItemAdaptor : CommonWorkspaceAdaptor<IComplianceItem, IComplianceItemSelectDto, IComplianceItemDto>
    {
        /// <summary>
        /// Each enum cast here is unchecked, so a code with no named member, say a CompliantLevel
        /// of 9 when the enum defines none, becomes an unnamed enum value rather than an error. The
        /// nullable casts keep a null custom field data type or charge type as null.
        /// </summary>
        public override IComplianceItem CreateBusinessObject(IComplianceItemSelectDto item)
        {
            // Links is set to null explicitly, so an item whose row carries no link XML ends up
            // with null links rather than the class's own default.
            IComplianceItem bo = new ComplianceItem
            {
                ParentTableId = (DramevioTableId)item.ParentTableId,
                ParentRecordId = item.ParentRecordId,
                UserFieldId = item.UserFieldId,
                CompliantLevel = (CompliantLevel)item.CompliantLevel,
                ComplianceItemType = (ComplianceRequiredOption)item.ComplianceItemType,
                CustomFieldName = item.CustomFieldName,
                CustomFieldDataType = (DramevioDataType?)item.CustomFieldDataType,
                RequiresVerification = item.RequiresVerification,
                AllowPartialCompliance = item.AllowPartialCompliance,
                AllowUnverified = item.AllowUnverified,
                LowerRequiredValue = item.LowerRequiredValue,
                UpperRequiredValue = item.UpperRequiredValue,
                GroupCondition = (ComplianceItemGroupOption)item.GroupCondition,
                MinimumNumberOfItems = item.MinimumNumberOfItems,
                CoverOption = (ComplianceItemCoverOption)item.CoverOption,
                RequiredDaysRemaining = item.RequiredDaysRemaining,
                RequiresAttachment = item.RequiresAttachment,
                HasBoolCompliantValidValue = item.HasBoolCompliantValidValue,
                ValidBoolCompliantValue = item.ValidBoolCompliantValue,
                ReferenceOption = (ComplianceReferenceOption)item.ReferenceOption,
                ContinuousReferenceMonths = item.ContinuousReferenceMonths,
                MinimumReferenceGapDays = item.MinimumReferenceGapDays,
                GroupName = item.GroupName,
                BooleanCompliantValueName = item.BooleanCompliantValueName,
                IsIgnored = item.IsIgnored,
                CanApplicantUpdate = item.CanApplicantUpdate,
                ReferenceTargetDate = item.ReferenceTargetDate,
                ChargeType = (ComplianceChargeType?)item.ChargeType,
                IsIndustry = item.IsIndustry,
                Links = null
            };

            // Null and empty link data both skip parsing and leave Links null.
            if (!item.LinkXmlData.IsNullOrEmpty())
            {
                // The helper turns the link XML into record link objects of the type given as the
                // generic argument.
                bo.Links = XmlDataHelper.MapXmlData<IComplianceRecordLink>(item.LinkXmlData);
            }
            return bo;
        }

        /// <summary>
        /// Uses the same unchecked enum casts as the select-row path. Custom field name and data
        /// type, RequiresVerification, BooleanCompliantValueName, IsIndustry and Links are not set
        /// here, so they keep ComplianceItem's defaults.
        /// </summary>
        public override IComplianceItem CreateBusinessObjectFromDto(IComplianceItemDto item)
        {
            return new ComplianceItem
            {
                ParentTableId = (DramevioTableId)item.ParentTableId,
                ParentRecordId = item.ParentRecordId,
                UserFieldId = item.UserFieldId,
                CompliantLevel = (CompliantLevel)item.CompliantLevel,
                ComplianceItemType = (ComplianceRequiredOption)item.ComplianceItemType,
                AllowPartialCompliance = item.AllowPartialCompliance,
                AllowUnverified = item.AllowUnverified,
                LowerRequiredValue = item.LowerRequiredValue,
                UpperRequiredValue = item.UpperRequiredValue,
                GroupCondition = (ComplianceItemGroupOption)item.GroupCondition,
                MinimumNumberOfItems = item.MinimumNumberOfItems,
                CoverOption = (ComplianceItemCoverOption)item.CoverOption,
                RequiredDaysRemaining = item.RequiredDaysRemaining,
                RequiresAttachment = item.RequiresAttachment,
                HasBoolCompliantValidValue = item.HasBoolCompliantValidValue,
                ValidBoolCompliantValue = item.ValidBoolCompliantValue,
                ReferenceOption = (ComplianceReferenceOption)item.ReferenceOption,
                ContinuousReferenceMonths = item.ContinuousReferenceMonths,
                MinimumReferenceGapDays = item.MinimumReferenceGapDays,
                GroupName = item.GroupName,
                IsIgnored = item.IsIgnored,
                CanApplicantUpdate = item.CanApplicantUpdate,
                ReferenceTargetDate = item.ReferenceTargetDate,
                ChargeType = (ComplianceChargeType?)item.ChargeType
            };
        }

        /// <summary>
        /// Casts each enum back to byte and the parent table id to int, and the nullable byte cast
        /// keeps a missing charge type null. It copies the same fields CreateBusinessObjectFromDto
        /// reads, so a field added to the DTO needs adding to both methods.
        /// </summary>
        public override IComplianceItemDto CreateDataTransferObject(IComplianceItem item)
        {
            return new ComplianceItemDto
            {
                ParentTableId = (int)item.ParentTableId,
                ParentRecordId = item.ParentRecordId,
                UserFieldId = item.UserFieldId,
                CompliantLevel = (byte)item.CompliantLevel,
                ComplianceItemType = (byte)item.ComplianceItemType,
                AllowPartialCompliance = item.AllowPartialCompliance,
                AllowUnverified = item.AllowUnverified,
                LowerRequiredValue = item.LowerRequiredValue,
                UpperRequiredValue = item.UpperRequiredValue,
                GroupCondition = (byte)item.GroupCondition,
                MinimumNumberOfItems = item.MinimumNumberOfItems,
                CoverOption = (byte)item.CoverOption,
                RequiredDaysRemaining = item.RequiredDaysRemaining,
                RequiresAttachment = item.RequiresAttachment,
                HasBoolCompliantValidValue = item.HasBoolCompliantValidValue,
                ValidBoolCompliantValue = item.ValidBoolCompliantValue,
                ReferenceOption = (byte)item.ReferenceOption,
                ContinuousReferenceMonths = item.ContinuousReferenceMonths,
                MinimumReferenceGapDays = item.MinimumReferenceGapDays,
                GroupName = item.GroupName,
                IsIgnored = item.IsIgnored,
                CanApplicantUpdate = item.CanApplicantUpdate,
                ReferenceTargetDate = item.ReferenceTargetDate,
                ChargeType = (byte?)item.ChargeType
            };
        }
    }
}
