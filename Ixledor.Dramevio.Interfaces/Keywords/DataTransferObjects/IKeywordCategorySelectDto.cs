using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects
{
    public interface IKeywordCategorySelectDto : ICommonDataTransferObject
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
        /// <summary>
        /// The parent name and description, and the counts below, are filled only by the select
        /// procedure and are not written back.
        /// </summary>
        string ParentKeywordCategoryName { get; set; }
        string ParentKeywordCategoryDescription { get; set; }
        int? ChildCount { get; set; }
        int? KeywordCount { get; set; }
}
}
