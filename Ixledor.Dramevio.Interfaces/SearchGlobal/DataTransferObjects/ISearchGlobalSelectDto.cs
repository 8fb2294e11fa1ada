using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects
{
    public interface ISearchGlobalSelectDto : ICommonDataTransferObject
    {
            int RecordId { get; set; }
        string Name { get; set; }
        /// <summary>
        /// Rank is a plain int; its ordering meaning is set by whatever fills it.
        /// </summary>
        int Rank { get; set; }
        int TableId { get; set; }
        /// <summary>
        /// PersonId, CompanyId and JobId can each be null; a reader should check HasValue before
        /// use rather than assume the row's table supplies them.
        /// </summary>
        int? PersonId { get; set; }
        int? CompanyId { get; set; }
        string CompanyName { get; set; }
        byte? WorkType { get; set; }
        string JobTitle { get; set; }
        string Title { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        int? JobId { get; set; }
        int? IndustryListItemId { get; set; }
        string IndustryListItemName { get; set; }
        /// <summary>
        /// The Image fields come as a group and are all nullable; a hit with no image leaves every
        /// one of them null.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        /// <summary>
        /// Nullable int, so "no colour" is null, which is distinct from zero.
        /// </summary>
        int? StatusColour { get; set; }
}
}
