using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordHubItemSelectDto : ICommonDataTransferObject
    {
            int RecordOrder { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string JobTitle { get; set; }
        string CompanyName { get; set; }
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        int? StatusColour { get; set; }
        byte? PlacementCurrentStatus { get; set; }
        int? AccessUserGroupId { get; set; }
        byte? WorkType { get; set; }
}
}
