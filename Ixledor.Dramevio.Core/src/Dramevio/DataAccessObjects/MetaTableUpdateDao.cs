/*
 * Reads meta table update entries for a user through one named select routine, filtered by user
 * and by a last-update time. The two filter values are passed to the base class's Execute helper,
 * and the rows come back as select DTOs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Data access object class MetaTableUpdate meta table.
    /// </summary>
    public class MetaTableUpdateDao : BaseDataAccessObject<IMetaTableUpdateDto, MetaTableUpdateDto>, IMetaTableUpdateDao
    {
        public MetaTableUpdateDao(IDataProxy dataProxy = null) : base(dataProxy) { }

        public ICollection<IMetaTableUpdateSelectDto> Select(int? userId, DateTime? lastUpdatedDateTime)
        {
            // Both filters are added even when null. The time is sent under the name
            // LastUpdateDateTime, which is what the routine receives, whatever the C# argument is
            // called.
            var parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", userId),
                new DataParameter("LastUpdateDateTime", lastUpdatedDateTime)
            };

            return Execute<IMetaTableUpdateSelectDto, MetaTableUpdateSelectDto>("ip_MetaTableUpdateSelect", parameters);
        }
    }
}
