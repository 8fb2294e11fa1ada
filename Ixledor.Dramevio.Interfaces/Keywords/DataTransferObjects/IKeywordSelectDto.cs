using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects
{
    public interface IKeywordSelectDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        /// <summary>
        /// Keyword row; when LifetimeDays is null, no lifetime value is stored.
        /// </summary>
        string Description { get; set; }
        int? LifetimeDays { get; set; }
        bool IsParentCombinable { get; set; }
        bool IsChildCombinable { get; set; }
        bool HasStrength { get; set; }
        /// <summary>
        /// StrengthRequired and HasStrength are separate flags and must be set independently.
        /// </summary>
        bool StrengthRequired { get; set; }
        bool CanDisplayOnWeb { get; set; }
        bool CanSearchAllKeywords { get; set; }
        bool CanCombine { get; set; }
        bool IsPrimaryCombination { get; set; }
        int? AliasCount { get; set; }
        int? ChildCount { get; set; }
        int? AssignedCount { get; set; }
        ///<summary>
        /// Access to the KeywordCategoryId field
        ///</summary>
        int? KeywordCategoryId { get; set; }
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
