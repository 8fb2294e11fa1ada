using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects
{
    public interface IRecordGroupRadarDao : IBaseDataAccessObject<IRecordGroupRadarDto>
    {
            /// <summary>
        /// The select first record radar from the database.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="recordGroupId">
        /// The recordGroupId.
        /// </param>
        /// <returns>
        /// The first record group radar.
        /// </returns>
        IRecordGroupRadarSelectDto SelectFirst(int? id, int? recordGroupId = null);
        /// <summary>
        /// Selects record radars that are due for execution.
        /// </summary>
        /// <returns>
        /// The record group radars of which only one will do.
        /// </returns>
        ICollection<IRecordGroupRadarSelectDto> SelectRadarsToRun();
        /// <summary>
        /// Updates a Radar State
        /// </summary>
        /// <param name="radarId">The radar id.</param>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        bool UpdateRadarMode(int radarId, byte mode);

        /// <summary>
        /// Selects record group radars from the database
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="recordGroupId">
        /// The recordGroupId.
        /// </param>
        /// <returns>
        /// The record group radars of which only one will do.
        /// </returns>
        ICollection<IRecordGroupRadarSelectDto> Select(int? id = null, int? recordGroupId = null);
}
}
