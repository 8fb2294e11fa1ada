using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// This class generates KeywordRelationshipSelectDto objects.
    /// </summary>
    public class KeywordRelationshipSelectDto : KeywordRelationshipDto, IKeywordRelationshipSelectDto
    {
        #region Public Properties

        ///<summary>
        /// Access to the ParentKeywordName field
        ///</summary>
        public string ParentKeywordName { get; set; }

        ///<summary>
        /// Access to the ChildKeywordName field
        ///</summary>
        public string ChildKeywordName { get; set; }

        ///<summary>
        /// Access to the KeywordCategoryId field
        ///</summary>
        public int KeywordCategoryId { get; set; }

        ///<summary>
        /// Access to the KeywordCategoryName field
        ///</summary>
        public string KeywordCategoryName { get; set; }

        ///<summary>
        /// Access to the KeywordCategoryDescription field
        ///</summary>
        public string KeywordCategoryDescription { get; set; }

        #endregion
    }
}
