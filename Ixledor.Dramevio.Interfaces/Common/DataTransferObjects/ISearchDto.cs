using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ISearchDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Definition is carried as an opaque string; HasDefinition is a separate flag, so nothing
        /// here keeps the two in step.
        /// </summary>
        string Definition { get; set; }
        int TableId { get; set; }
        int? OwnerUserId { get; set; }
        bool IsRanked { get; set; }
        /// <summary>
        /// MaximumResult and TotalResult are independent ints; nothing here caps TotalResult at
        /// MaximumResult.
        /// </summary>
        int MaximumResult { get; set; }
        int TotalResult { get; set; }
        bool IsDefault { get; set; }
        byte SearchType { get; set; }
        bool HasDefinition { get; set; }
}
}
