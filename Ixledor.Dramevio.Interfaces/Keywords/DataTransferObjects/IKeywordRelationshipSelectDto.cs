using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects
{
    public interface IKeywordRelationshipSelectDto : ICommonDataTransferObject, IKeywordRelationshipDto
    {
        ///<summary>
        /// Access to the ChildKeywordName field
        ///</summary>
        string ChildKeywordName { get; set; }
        ///<summary>
        /// Access to the ParentKeywordName field
        ///</summary>
        string ParentKeywordName { get; set; }
}
}
