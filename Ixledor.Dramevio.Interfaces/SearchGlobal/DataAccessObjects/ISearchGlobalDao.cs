using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects
{
    public interface ISearchGlobalDao : IDataAccessObject
    {
            /// <summary>
        /// recordIdList is a single string parsed by the procedure, so its format must match what
        /// ip_SearchGlobalBasicSelect expects.
        /// </summary>
        ICollection<ISearchGlobalSelectDto> SelectBasic(int tableId, string recordIdList);
}
}
