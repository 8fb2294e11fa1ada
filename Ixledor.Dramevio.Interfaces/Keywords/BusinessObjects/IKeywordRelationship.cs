using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects
{
    public interface IKeywordRelationship : ICommonBusinessObject
    {
            int ChildKeywordId { get; set; }
        /// <summary>
        /// The names and the category description are display copies that travel with the ids. The
        /// ids are what identify the relationship.
        /// </summary>
        int ParentKeywordId { get; set; }
        string ParentKeywordName { get; set; }
}
}
