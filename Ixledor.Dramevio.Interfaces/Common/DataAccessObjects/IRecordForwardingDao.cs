using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IRecordForwardingDao : IBaseDataAccessObject<IRecordForwardingDto>
    {
            /// <summary>
        /// Reads the same procedure as Select but passes only Id, so the one row is picked by key;
        /// returns what ExecuteFirst yields when nothing matches.
        /// </summary>
        IRecordForwardingSelectDto SelectFirst(int id);
        /// <summary>
        /// Lists every forwarding from one source record; the source table id and record id are
        /// sent together and neither is nullable here.
        /// </summary>
        ICollection<IRecordForwardingSelectDto> Select(int sourceTableId, int sourceRecordId);
}
}
