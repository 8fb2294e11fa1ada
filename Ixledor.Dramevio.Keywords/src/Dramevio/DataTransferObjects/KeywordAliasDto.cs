using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// Alias row: KeywordId is a non-nullable int, so an unset value arrives as 0 rather than null.
    /// </summary>
    public class KeywordAliasDto : CommonDataTransferObject, IKeywordAliasDto
    {
        #region Public Properties

        ///<summary>
        /// Access to the KeywordId field
        ///</summary>
        public int KeywordId { get; set; }

        ///<summary>
        /// Access to the Name field
        ///</summary>
        public string Name { get; set; }

        #endregion
    }
}
