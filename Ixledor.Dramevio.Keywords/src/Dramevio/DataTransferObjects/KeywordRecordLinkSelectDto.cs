using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// This class generates KeywordRecordLinkSelectDto objects.
    /// </summary>
    public class KeywordRecordLinkSelectDto : KeywordRecordLinkDto, IKeywordRecordLinkSelectDto
    {
        #region Public Properties

        ///<summary>
        /// Access to the KeywordName field
        ///</summary>
        public string KeywordName { get; set; }

        ///<summary>
        /// Access to the LifetimeDays field
        ///</summary>
        public int? LifetimeDays { get; set; }

        ///<summary>
        /// Access to the CombinedKeywordName field
        ///</summary>
        public string CombinedKeywordName { get; set; }

        ///<summary>
        /// Access to the CombinedKeywordDescription field
        ///</summary>
        public string CombinedKeywordDescription { get; set; }

        ///<summary>
        /// Access to the CombinedKeywordCategoryName field
        ///</summary>
        public string CombinedKeywordCategoryName { get; set; }

        ///<summary>
        /// Access to the CombinedKeywordCategoryDescription field
        ///</summary>
        public string CombinedKeywordCategoryDescription { get; set; }

        ///<summary>
        /// Access to the KeywordCategoryName field
        ///</summary>
        public string KeywordCategoryName { get; set; }

        ///<summary>
        /// Access to the KeywordCategoryDescription field
        ///</summary>
        public string KeywordCategoryDescription { get; set; }

        ///<summary>
        /// Access to the CanDisplayOnWeb field
        ///</summary>
        public bool CanDisplayOnWeb { get; set; }

        ///<summary>
        /// Access to the CanSearchAllKeywords field
        ///</summary>
        public bool CanSearchAllKeywords { get; set; }

        ///<summary>
        /// Access to the CanCombine field
        ///</summary>
        public bool CanCombine { get; set; }

        ///<summary>
        /// Access to the IsPrimaryCombination field
        ///</summary>
        public bool IsPrimaryCombination { get; set; }

        #endregion
    }
}
