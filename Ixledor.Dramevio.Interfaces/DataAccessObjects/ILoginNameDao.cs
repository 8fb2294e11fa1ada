using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface ILoginNameDao : IBaseDataAccessObject<ILoginNameDto>
    {
            /// <summary>
        /// Selects this instance.
        /// </summary>
        /// <returns></returns>
        ICollection<ILoginNameSelectDto> Select();
}
}
