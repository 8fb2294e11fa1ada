using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects
{
    public interface IKeywordSelectDto : ICommonDataTransferObject, IKeywordDto
    {
        bool CanDisplayOnWeb { get; set; }
        bool CanSearchAllKeywords { get; set; }
        bool CanCombine { get; set; }
        bool IsPrimaryCombination { get; set; }
        int? AliasCount { get; set; }
        int? ChildCount { get; set; }
        int? AssignedCount { get; set; }
        /// <summary>
        /// These read-only fields come from joined select results and are not sent to insert or
        /// update procedures.
        /// </summary>
        string KeywordCategoryName { get; set; }
        /// <summary>
        /// RowNumber and RecordCount come from the select result and are not stored on the keyword.
        /// </summary>
        int RowNumber { get; set; }
        int RecordCount { get; set; }
        string AliasData { get; set; }
}
}
