using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects
{
    public interface IKeywordRelationshipDto : ICommonDataTransferObject
    {
            ///<summary>
        /// Access to the ChildKeywordId field
        ///</summary>
        int ChildKeywordId { get; set; }
        ///<summary>
        /// Access to the ParentKeywordId field
        ///</summary>
        int ParentKeywordId { get; set; }
}
}
