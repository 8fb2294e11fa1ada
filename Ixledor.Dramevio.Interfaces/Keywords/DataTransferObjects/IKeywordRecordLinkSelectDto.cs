using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects
{
    public interface IKeywordRecordLinkSelectDto : ICommonDataTransferObject, IKeywordRecordLinkDto
    {
        ///<summary>
        /// Access to the LifetimeDays field
        ///</summary>
        int? LifetimeDays { get; set; }
        ///<summary>
        /// Access to the KeywordName field
        ///</summary>
        string KeywordName { get; set; }
        ///<summary>
        /// Access to the CombinedKeywordCategoryDescription field
        ///</summary>
        string CombinedKeywordCategoryDescription { get; set; }
        ///<summary>
        /// Access to the CombinedKeywordCategoryName field
        ///</summary>
        string CombinedKeywordCategoryName { get; set; }
        ///<summary>
        /// Access to the CombinedKeywordDescription field
        ///</summary>
        string CombinedKeywordDescription { get; set; }
        ///<summary>
        /// Access to the CombinedKeywordName field
        ///</summary>
        string CombinedKeywordName { get; set; }
        ///<summary>
        /// Access to the KeywordCategoryName field
        ///</summary>
        string KeywordCategoryName { get; set; }
        ///<summary>
        /// Access to the KeywordCategoryDescription field
        ///</summary>
        string KeywordCategoryDescription { get; set; }
        ///<summary>
        /// Access to the CanDisplayOnWeb field
        ///</summary>
        bool CanDisplayOnWeb { get; set; }
        ///<summary>
        /// Access to the CanSearchAllKeywords field
        ///</summary>
        bool CanSearchAllKeywords { get; set; }
        ///<summary>
        /// Access to the CanCombine field
        ///</summary>
        bool CanCombine { get; set; }
        ///<summary>
        /// Access to the IsPrimaryCombination field
        ///</summary>
        bool IsPrimaryCombination { get; set; }
}
}
