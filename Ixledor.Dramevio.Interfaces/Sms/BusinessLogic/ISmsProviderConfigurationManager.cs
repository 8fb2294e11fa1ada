using System.Collections.Generic;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Sms.BusinessLogic
{
    public interface ISmsProviderConfigurationManager : IBaseBusinessObjectManager<ISmsProviderConfiguration>
    {
            /// <summary>
        /// Searches only the items already loaded, so Select must have run first, as
        /// SmsMessageSuperManager does. It returns the first item of the given type, or null when
        /// there is none.
        /// </summary>
        ISmsProviderConfiguration GetProviderByType(SmsProvider provider);
        /// <summary>
        /// The id is passed to the DAO unchanged, and the rows are turned into business objects by
        /// the adaptor.
        /// </summary>
        ICollection<ISmsProviderConfiguration> Select(int? id = null);
    }
}
