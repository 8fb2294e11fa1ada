using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Sms.DataAccessObjects
{
    public interface ISmsProviderConfigurationDao : IBaseDataAccessObject<ISmsProviderConfigurationDto>
    {
        /// <summary>
        /// The id is nullable and is sent as given, so a null id reaches the select procedure as a
        /// null parameter.
        /// </summary>
        ICollection<ISmsProviderConfigurationSelectDto> Select(int? id);
    }
}
