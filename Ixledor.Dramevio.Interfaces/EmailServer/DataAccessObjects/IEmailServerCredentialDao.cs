using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.EmailServer.DataAccessObjects
{
    public interface IEmailServerCredentialDao : IBaseDataAccessObject<IEmailServerCredentialDto>
    {
            /// <summary>
        /// This method will execute the 'EmailServerCredentialSelect' stored procedure with input parameters consisting only of I'd---
        /// the primary key--- and populate a new data transfer object.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        IEmailServerCredentialSelectDto SelectFirst(int id);
        /// <summary>
        /// This method will execute the 'EmailServerCredentialSelect' stored procedure with no input parameters, rendering an entire
        /// result set and returning a collection of populated data transfer objects.
        /// </summary>
        /// <returns></returns>
        ICollection<IEmailServerCredentialSelectDto> Select();
    }
}
