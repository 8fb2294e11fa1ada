/*
 * Carries the settings of one compliance item as plain settable properties with no logic, on top
 * of the common fields inherited from CommonDataTransferObject.
 */
using System;

using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Common.DataProxies;

namespace Ixledor.Dramevio.Compliance.DataTransferObjects
{
    public class ComplianceItemDto : Ixledor.Common.DataTransferObjects.CommonDataTransferObject, IComplianceItemDto
    {
        #region Constructors


        #endregion

        #region Properties

        /// <summary>
        /// ParentTableId and ParentRecordId are non-nullable, so every item carries a parent pair,
        /// and a new DTO starts with 0 in both.
        /// </summary>
        public int ParentTableId { get; set; }
		
        public int ParentRecordId { get; set; }
		
        public int? UserFieldId { get; set; }
		
        public byte CompliantLevel { get; set; }
		
        public byte ComplianceItemType { get; set; }
		
        public bool AllowPartialCompliance { get; set; }
		
        public bool AllowUnverified { get; set; }
		
        /// <summary>
        /// Both bounds are nullable, so an unset bound stays distinct from a bound of 0.
        /// </summary>
        public int? LowerRequiredValue { get; set; }
		
        public int? UpperRequiredValue { get; set; }
		
        /// <summary>
        /// GroupCondition, like CompliantLevel, ComplianceItemType, CoverOption and
        /// ReferenceOption, is a byte, so it holds a code from 0 to 255 whose meaning is not
        /// defined in this class.
        /// </summary>
        public byte GroupCondition { get; set; }
		
        public int? MinimumNumberOfItems { get; set; }
		
        public byte CoverOption { get; set; }
		
        public int? RequiredDaysRemaining { get; set; }
		
        public bool RequiresAttachment { get; set; }
		
        public bool HasBoolCompliantValidValue { get; set; }
		
        public bool ValidBoolCompliantValue { get; set; }
		
        public byte ReferenceOption { get; set; }
		
        public int ContinuousReferenceMonths { get; set; }
		
        public int MinimumReferenceGapDays { get; set; }
		
        public DateTime? ReferenceTargetDate { get; set; }
		
        public string GroupName { get; set; }
		
        public bool IsIgnored { get; set; }
		
        public bool CanApplicantUpdate { get; set; }
		
        /// <summary>
        /// Unlike the other byte codes, this one is nullable, so an item may carry no charge type
        /// at all.
        /// </summary>
        public byte? ChargeType { get; set; }
		
        public bool IsIndustry { get; set; }
		
        #endregion
    }
}
