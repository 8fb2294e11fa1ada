using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects
{
    public interface IRecordGroupLinkJobDao : IDataAccessObject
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
        /// <param name="jobId">
        /// The job id.
        /// </param>
        /// <param name="currencyId">
        /// The currency id.
        /// </param>
        /// <param name="startRowNumber">
        /// The start row number.
        /// </param>
        /// <param name="endRowNumber">
        /// The end row number.
        /// </param>
        /// <param name="flagFilterIdList">.</param>
        /// <param name="flagFilterOption">.</param>
        /// <param name="sortColumn">.</param>
        /// <param name="sortOrder">.</param>
        /// <param name="addedAfterDateTime">.</param>
        /// <returns>
        /// The collection of recordGroupLinkJob.
        /// </returns>
        ICollection<IRecordGroupLinkJobSelectDto> Select(int? recordGroupId = null, int? id = null, int? jobId = null, int? currencyId = null, int? startRowNumber = null, int? endRowNumber = null, string flagFilterIdList = null, int flagFilterOption = 0, int sortColumn = 0, int sortOrder = 1, DateTime? addedAfterDateTime = null);
        /// <summary>
        /// The select.
        /// </summary>
        /// <param name="recordGroupId">
        /// The record group id.
        /// </param>
        /// <returns>
        /// The collection of recordGroupLinkJob.
        /// </returns>
        ICollection<IRecordGroupLinkJobSelectDto> SelectBasic(int recordGroupId);
}
}
