using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataAccessObjects
{
    public interface IKeywordRelationshipDao : IBaseDataAccessObject<IKeywordRelationshipDto>
    {
            /// <summary>
        /// This method selects a keyword relationship by Id
        /// </summary>
        /// <returns>The first matching IKeywordRelationshipSelectDto</returns>
        IKeywordRelationshipSelectDto SelectFirst(int id);
}
}
