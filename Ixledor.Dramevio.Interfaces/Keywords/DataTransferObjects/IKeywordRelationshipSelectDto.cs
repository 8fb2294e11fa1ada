using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects
{
    public interface IKeywordRelationshipSelectDto : ICommonDataTransferObject
    {
            ///<summary>
        /// Access to the ChildKeywordId field
        ///</summary>
        int ChildKeywordId { get; set; }
        ///<summary>
        /// Access to the ChildKeywordName field
        ///</summary>
        string ChildKeywordName { get; set; }
        ///<summary>
        /// Access to the ParentKeywordId field
        ///</summary>
        int ParentKeywordId { get; set; }
        ///<summary>
        /// Access to the ParentKeywordName field
        ///</summary>
        string ParentKeywordName { get; set; }
}
}
