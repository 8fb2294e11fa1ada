/*
 * Row type that KeywordCategoryDao.Select returns: a category plus its parent's name and
 * description and two counts.
 */
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// This class generates KeywordCategorySelectDto objects.
    /// </summary>
    public class KeywordCategorySelectDto : KeywordCategoryDto, IKeywordCategorySelectDto
    {
        #region Public Properties

        public string ParentKeywordCategoryName { get; set; }

        public string ParentKeywordCategoryDescription { get; set; }

        /// <summary>
        /// Both counts are nullable, so an unset count reads as null rather than zero.
        /// </summary>
        public int? ChildCount { get; set; }

        public int? KeywordCount { get; set; }

        #endregion
    }
}
