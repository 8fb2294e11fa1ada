using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IDistributionGroupLinkDao : IBaseDataAccessObject<IDistributionGroupLinkDto>
    {
            /// <summary>
        /// Uses the general select filtered by Id and takes the first row, returning null when the
        /// ID matches nothing.
        /// </summary>
        IDistributionGroupLinkSelectDto SelectFirst(int id);
        /// <summary>
        /// Both filters null, so every link the procedure returns is included.
        /// </summary>
        ICollection<IDistributionGroupLinkSelectDto> Select();
        ICollection<IDistributionGroupLinkSelectDto> SelectByDistributionGroupId(int distributionGroupId);
}
}
