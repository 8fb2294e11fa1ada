using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface ILoginControlDao : IBaseDataAccessObject<ILoginControlDto>
    {
            /// <summary>
        /// Selects the first.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        ILoginControlSelectDto SelectFirst(int id);
        /// <summary>
        /// Selects the specified user id.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns></returns>
        ICollection<ILoginControlSelectDto> Select(int userId);
}
}
