using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IDistributionGroupDao : IBaseDataAccessObject<IDistributionGroupDto>
    {
            /// <summary>
        /// Same procedure as the parameterless Select, narrowed by Id and reduced to the first row.
        /// </summary>
        IDistributionGroupSelectDto SelectFirst(int id);
        /// <summary>
        /// Passes null instead of a parameter list, so the select procedure runs with no arguments
        /// at all.
        /// </summary>
        ICollection<IDistributionGroupSelectDto> Select();
}
}
