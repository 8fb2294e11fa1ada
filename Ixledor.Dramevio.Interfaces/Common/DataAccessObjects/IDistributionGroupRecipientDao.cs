using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IDistributionGroupRecipientDao : IDataAccessObject
    {
            /// <summary>
        /// The group ID is required, so there is no way to list recipients across all groups
        /// through this class.
        /// </summary>
        ICollection<IDistributionGroupRecipientSelectDto> Select(int distributionGroupId);
}
}
