using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects
{
    public interface IKeywordDto : ICommonDataTransferObject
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
        ///<summary>
        /// Access to the KeywordCategoryId field
        ///</summary>
        int? KeywordCategoryId { get; set; }
}
}
