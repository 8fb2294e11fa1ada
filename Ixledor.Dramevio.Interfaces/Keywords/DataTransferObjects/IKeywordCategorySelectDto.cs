using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects
{
    public interface IKeywordCategorySelectDto : ICommonDataTransferObject, IKeywordCategoryDto
    {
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
