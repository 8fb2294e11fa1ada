using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface ICommunicationMethodDao : IBaseDataAccessObject<ICommunicationMethodDto>
    {
            /// <summary>
        /// Returns the first CommunicationMethod based on the given params
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        ICommunicationMethodSelectDto SelectFirst(int id);
        /// <summary>
        /// Returns a collection of CommunicationMethod's based on the given params
        /// </summary>
        /// <returns></returns>
        ICollection<ICommunicationMethodSelectDto> Select(int? tableId, int? id);
    }
}
