/*
 * Holds one keyword's fields as settable properties. KeywordSelectDto extends the type with
 * category details and counts for reads.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;
using Ixledor.Dramevio.Lib;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// This class generates KeywordDto objects.
    /// </summary>
    public class KeywordDto : CommonDataTransferObject, IKeywordDto
    {
        #region Public Properties

        public string Description { get; set; }

        /// <summary>
        /// Unlike the bool flags, this is nullable, so having no lifetime can be told apart from a
        /// lifetime of zero days.
        /// </summary>
        public int? LifetimeDays { get; set; }

        public bool StrengthRequired { get; set; }

        public bool IsParentCombinable { get; set; }

        public bool IsChildCombinable { get; set; }

        public string Name { get; set; }

        public bool HasStrength { get; set; }

        ///<summary>
        /// Access to the KeywordCategoryId field
        ///</summary>
        public int? KeywordCategoryId { get; set; }

        #endregion
    }
}
