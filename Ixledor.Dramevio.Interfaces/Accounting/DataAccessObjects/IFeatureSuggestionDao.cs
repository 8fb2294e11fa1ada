using System;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Accounting.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Accounting.DataAccessObjects
{
    public interface IFeatureSuggestionDao : IBaseDataAccessObject<IFeatureSuggestionDto>
    {
            /// <summary>
        /// Uses the same select procedure as the filtered Select, passing only Id, and returns just
        /// the first row it yields.
        /// </summary>
        IFeatureSuggestionSelectDto SelectFirst(int id);
        /// <summary>
        /// Every filter is a non-nullable value, so callers must supply all seven; there is no way
        /// to leave a date range or status unset from here.
        /// </summary>
        ICollection<IFeatureSuggestionSelectDto> Select(int userId, byte sentStatus, DateTime createFromDateTime, DateTime createToDateTime, DateTime sentFromDateTime, DateTime sentDateTime, byte commentStatus);
}
}
