using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunicationLinkSelectDto : ICommonDataTransferObject
    {
            int CommunicationId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        /// <summary>
        /// Default flags mark the preferred entry of its kind for the record; nothing here stops
        /// more than one being set.
        /// </summary>
        bool IsDefaultBaseType { get; set; }
        int DisplayOrder { get; set; }
        string Extension { get; set; }
        bool IsDefaultSms { get; set; }
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        /// <summary>
        /// Declared with the same name as the base Content, so the derived property hides it; reads
        /// through a base reference will not see this value.
        /// </summary>
        string Content { get; set; }
        string PersonFirstName { get; set; }
        string PersonLastName { get; set; }
        string CompanyName { get; set; }
}
}
