/*
 * Read-side keyword row: the KeywordDto fields plus the keyword's category name, description and
 * four flags. It also carries counts of aliases, children and assignments, two row position fields
 * and two data strings.
 */
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// This class generates KeywordSelectDto objects.
    /// </summary>
    public class KeywordSelectDto : KeywordDto, IKeywordSelectDto
    {
        #region Public Properties

        public string KeywordCategoryName { get; set; }

        public string KeywordCategoryDescription { get; set; }

        public bool CanDisplayOnWeb { get; set; }

        public bool CanSearchAllKeywords { get; set; }

        public bool CanCombine { get; set; }

        public bool IsPrimaryCombination { get; set; }

        /// <summary>
        /// The three counts are nullable, so a missing count stays null instead of reading as zero.
        /// </summary>
        public int? AliasCount { get; set; }

        public int? ChildCount { get; set; }

        public int? AssignedCount { get; set; }

        /// <summary>
        /// RowNumber and RecordCount are plain ints, so they read as 0 when never set.
        /// </summary>
        public int RowNumber { get; set; }

        public int RecordCount { get; set; }

        public string RecordTableAssociationData { get; set; }

        public string AliasData { get; set; }

        #endregion
    }
}
