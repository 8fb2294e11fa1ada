using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects
{
    public interface IRecordGroupLinkPlacementDao : IDataAccessObject
    {
            /// <summary>
        /// The select.
        /// </summary>
        /// <param name="recordGroupId">
        /// The record group id.
        /// </param>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="placementId">.</param>
        /// <param name="currencyId">
        /// The currency id.
        /// </param>
        /// <param name="startRowNumber">
        /// The start row number.
        /// </param>
        /// <param name="endRowNumber">
        /// The end row number.
        /// </param>
        /// <param name="flagFilterIdList">The flag filter id list.</param>
        /// <param name="flagFilterOption">The flag filter option.</param>
        /// <param name="sortColumn">The column by which to sort.</param>
        /// <param name="sortOrder">The sort type.</param>
        /// <param name="addedAfterDateTime">.</param>
        /// <returns>
        /// The collection of recordGroupLinkPlacement.
        /// </returns>
        ICollection<IRecordGroupLinkPlacementSelectDto> Select(int? recordGroupId = null, int? id = null, int? placementId = null, int? currencyId = null, int? startRowNumber = null, int? endRowNumber = null, string flagFilterIdList = null, int flagFilterOption = 0, int sortColumn = 0, int sortOrder = 1, DateTime? addedAfterDateTime = null);
        /// <summary>
        /// The select.
        /// </summary>
        /// <param name="recordGroupId">
        /// The record group id.
        /// </param>
        /// <returns>
        /// The collection of recordGroupLinkPlacement.
        /// </returns>
        ICollection<IRecordGroupLinkPlacementSelectDto> SelectBasic(int recordGroupId);
}
}
