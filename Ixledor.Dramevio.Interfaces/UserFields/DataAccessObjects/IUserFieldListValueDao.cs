using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.UserFields.DataAccessObjects
{
    public interface IUserFieldListValueDao : IBaseDataAccessObject<IUserFieldListValueDto>
    {
            /// <summary>
        /// Selects the specified user field identifier.
        /// </summary>
        /// <param name="userFieldId">The user field identifier.</param>
        /// <returns>ICollection&lt;Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects.IUserFieldListValueSelectDto&gt;.</returns>
        ICollection<IUserFieldListValueSelectDto> Select(int? userFieldId = null);
}
}
