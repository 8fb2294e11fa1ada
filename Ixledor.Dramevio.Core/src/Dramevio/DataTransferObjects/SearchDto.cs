/*
 * Carries a saved search's name, description, definition text, table, owner, flags, type code and
 * result limits as plain auto-properties. The constructor is empty, so every value starts at its
 * type default until a caller sets it.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class SearchDto : CommonDataTransferObject, ISearchDto
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public string Definition { get; set; }

        public int TableId { get; set; }

        /// <summary>
        /// OwnerUserId is nullable, so a search can be held with no owner id at all.
        /// </summary>
        public Nullable<int> OwnerUserId { get; set; }

        public bool IsRanked { get; set; }

        public bool IsDefault { get; set; }

        public byte SearchType { get; set; }

        /// <summary>
        /// HasDefinition is stored on its own; nothing in this class keeps it in step with whether
        /// Definition holds text.
        /// </summary>
        public bool HasDefinition { get; set; }

        public int MaximumResult { get; set; }

        public int TotalResult { get; set; }

        public SearchDto()
        {
        }
    }
}
