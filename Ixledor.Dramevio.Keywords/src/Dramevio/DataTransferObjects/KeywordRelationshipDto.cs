using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// Both ids are non-nullable ints, so a missing parent or child id shows up as 0.
    /// </summary>
    public class KeywordRelationshipDto : CommonDataTransferObject, IKeywordRelationshipDto
    {
        #region Public Properties

        ///<summary>
        /// Access to the ParentKeywordId field
        ///</summary>
        public int ParentKeywordId { get; set; }

        ///<summary>
        /// Access to the ChildKeywordId field
        ///</summary>
        public int ChildKeywordId { get; set; }

        #endregion
    }
}
