using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects
{
    public interface IUserFieldValueSelectDto : ICommonDataTransferObject, IUserFieldValueDto
    {
        string Name { get; set; }
        string MergeFieldName { get; set; }
        string Description { get; set; }
        byte DataType { get; set; }
        /// <summary>
        /// Duration in days for a compliant value.
        /// </summary>
        int? CompliantDurationDays { get; set; }
        bool? IsDocumentRequired { get; set; }
        bool? IsListValue { get; set; }
        bool? IsMergeField { get; set; }
        string BooleanTrueText { get; set; }
        string BooleanFalseText { get; set; }
        /// <summary>
        /// Byte form of CompliantLevel; null is treated as the default level when status is worked
        /// out.
        /// </summary>
        byte? CompliantLevel { get; set; }
        bool CanView { get; set; }
        bool CanAssign { get; set; }
        bool CanModify { get; set; }
        bool CanRemove { get; set; }
        bool CanViewAttachment { get; set; }
        bool CanModifyAttachment { get; set; }
        int? AssociatedTableId { get; set; }
        string AssociatedRecordName { get; set; }
        /// <summary>
        /// A null id, with RequiresVerification set, gives the BypassedVerification status.
        /// </summary>
        int? ComplianceVerificationHistoryId { get; set; }
        byte? VerificationStatus { get; set; }
        bool RequiresVerification { get; set; }
        /// <summary>
        /// Compliance of the chosen list option. It only matters when UserFieldListValueId is set.
        /// </summary>
        bool IsListValueCompliant { get; set; }
        bool? CompliantBooleanValue { get; set; }
        int? PermissionGroupId { get; set; }
        /// <summary>
        /// Document details packed into a string; Documents holds them as objects.
        /// </summary>
        string DocumentData { get; set; }
}
}
