using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunityPostLinkSelectDto : ICommonDataTransferObject, ICommunityPostLinkDto
    {
        string CompanyName { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string IndustryListItemName { get; set; }
        string JobTitle { get; set; }
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        int? StatusColour { get; set; }
}
}
