/*
 * Extends a stored value with its field's definition, compliance settings, verification state,
 * permissions and attached documents; UserFieldValueHelper.AdaptFromXmlData maps XML rows to this
 * interface before turning each row into a business object.
 */
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class UserFieldValueSelectDto : UserFieldValueDto, IUserFieldValueSelectDto
    {
        public string Name { get; set; }
        public string  MergeFieldName { get; set; }
        public string  Description { get; set; }
        public byte DataType { get; set; }
        public int? CompliantDurationDays { get; set; }
        public bool? IsDocumentRequired { get; set; }
        public bool? IsListValue { get; set; }
        public bool? IsMergeField { get; set; }
        public string BooleanTrueText { get; set; }
        public string BooleanFalseText { get; set; }
        public byte? CompliantLevel { get; set; }
        /// <summary>
        /// These permission flags start false, unlike the defaults of true on UserFieldDto.
        /// </summary>
        public bool CanView { get; set; }
        public bool CanAssign { get; set; }
        public bool CanModify { get; set; }
        public bool CanRemove { get; set; }
        public bool CanViewAttachment { get; set; }
        public bool CanModifyAttachment { get; set; }

        public string AssociatedRecordName { get; set; }

        /// <summary>
        /// For the business object, GetComplianceStatus treats a null history id with
        /// RequiresVerification set as bypassed verification.
        /// </summary>
        public int? ComplianceVerificationHistoryId { get; set; }
        public byte? VerificationStatus { get; set; }

        public bool RequiresVerification { get; set; }
        public string DocumentData { get; set; }
        public bool IsListValueCompliant { get; set; }
        /// <summary>
        /// A null here can never equal a BoolValue, so GetComplianceStatus then rates a Yes/No
        /// value as NonCompliant.
        /// </summary>
        public bool? CompliantBooleanValue { get; set; }
        public int? PermissionGroupId { get; set; }
        public List<IDocument> Documents { get; set; }
    }
}
