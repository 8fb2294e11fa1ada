using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IMarketingPreferenceDao
    {
            /// <summary>
        /// Returns the first row the select procedure yields for this id, sharing that procedure
        /// with the filtered Select.
        /// </summary>
        IMarketingPreferenceSelectDto SelectFirst(int id);
        /// <summary>
        /// Both filters are optional and are sent even when null, so the procedure receives every
        /// parameter and decides how a null filter narrows the result.
        /// </summary>
        ICollection<IMarketingPreferenceSelectDto> Select(int? tableId = null, int? recordId = null);
}
}
