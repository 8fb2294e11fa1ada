/*
 * Declares a data access object for data group user links that sets up the base class with a null
 * data proxy and adds no members.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class DataGroupUserLinkDao : BaseDataAccessObject<IDataGroupUserLinkDto, DataGroupUserLinkDto>,
        IDataGroupUserLinkDao
    {
        public DataGroupUserLinkDao()
            : base(null)
        { }
    }
}
