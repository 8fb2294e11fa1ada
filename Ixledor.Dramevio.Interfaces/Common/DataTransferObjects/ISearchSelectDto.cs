using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ISearchSelectDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Definition is carried as an opaque string; HasDefinition is a separate flag, so nothing
        /// here keeps the two in step.
        /// </summary>
        string Definition { get; set; }
        bool HasDefinition { get; set; }
        int TableId { get; set; }
        int? RecordLinkTableId { get; set; }
        int? OwnerUserId { get; set; }
        bool IsRanked { get; set; }
        /// <summary>
        /// MaximumResult and TotalResult are independent ints; nothing here caps TotalResult at
        /// MaximumResult.
        /// </summary>
        int MaximumResult { get; set; }
        int TotalResult { get; set; }
        /// <summary>
        /// TotalRecordCount and SearchResultCount are separate counts and are set independently.
        /// </summary>
        int TotalRecordCount { get; set; }
        bool IsDefault { get; set; }
        DateTime? LastRunDateTime { get; set; }
        byte SearchType { get; set; }
        int SearchResultCount { get; set; }
        /// <summary>
        /// JobLinksData is an opaque string; its format is not defined here.
        /// </summary>
        string JobLinksData { get; set; }
}
}
