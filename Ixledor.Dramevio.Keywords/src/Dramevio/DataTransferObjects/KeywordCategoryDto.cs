/*
 * Holds one keyword category's fields. KeywordCategoryDao sends them to its insert and update
 * procedures, and KeywordCategorySelectDto extends the type.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class KeywordCategoryDto : CommonDataTransferObject, IKeywordCategoryDto
    {
        #region Public Properties

        public bool CanDisplayOnWeb { get; set; }

        public bool CanSearchAllKeywords { get; set; }

        public bool CanCombine { get; set; }

        public string Name { get; set; }

        public bool IsPrimaryCombination { get; set; }

        /// <summary>
        /// This is nullable, so a category can have no parent.
        /// </summary>
        public int? ParentKeywordCategoryId { get; set; }

        public string Description { get; set; }

        #endregion
    }
}
