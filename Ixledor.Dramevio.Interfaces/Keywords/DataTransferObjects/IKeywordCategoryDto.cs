using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects
{
    public interface IKeywordCategoryDto : ICommonDataTransferObject
    {
            /// <summary>
        /// When this is null, the category has no parent category.
        /// </summary>
        int? ParentKeywordCategoryId { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        bool CanCombine { get; set; }
        bool CanDisplayOnWeb { get; set; }
        bool IsPrimaryCombination { get; set; }
        bool CanSearchAllKeywords { get; set; }
}
}
