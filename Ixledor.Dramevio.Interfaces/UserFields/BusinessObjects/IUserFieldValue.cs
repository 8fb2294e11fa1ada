using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Compliance;
using System;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects
{
    public interface IUserFieldValue : ICommonBusinessObject, IBusinessObjectXElementRow
    {
        int RecordId { get; set; }
            DramevioDataType DataType { get; set; }
        bool? BoolValue { get; set; }
        string StringValue { get; set; }
        DateTime? DateTimeValue { get; set; }
        decimal? DecimalValue { get; set; }
        int? IntegerValue { get; set; }
        TimeSpan? TimeValue { get; set; }
        DateTime? DateValue { get; set; }
        int UserFieldId { get; set; }
        DramevioTableId TableId { get; set; }
        string Comment { get; set; }
        string TextValue { get; set; }
        DramevioTableId? AssociatedTableId { get; set; }
        int? AssociatedRecordId { get; set; }
        int? UserFieldListValueId { get; set; }
        DateTime? EndDateValue { get; set; }
        bool HasDocumentChanged { get; set; }
        CompliantLevel? CompliantLevel { get; set; }
        bool RequiresVerification { get; set; }
        int? ComplianceVerificationHistoryId { get; set; }
        bool? IsDocumentRequired { get; set; }
        int DocumentCount { get; }
        bool IsListValueCompliant { get; set; }
        bool? CompliantBooleanValue { get; set; }
        /// <summary>
        /// The properties from here on carry no DataMember attribute, so DataContract serialization
        /// leaves them out and they come back as defaults on the receiving side.
        /// </summary>
        string Name { get; set; }
        List<IDocument> Documents { get; set; }
        ComplianceVerificationStatus VerificationStatus { get; set; }
}
}
