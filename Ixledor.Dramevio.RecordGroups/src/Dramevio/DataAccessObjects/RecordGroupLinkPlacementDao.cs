namespace Ixledor.Dramevio.DataAccessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

    /// <summary>
    /// The placement specific data access object.
    /// </summary>
    public class RecordGroupLinkPlacementDao : BaseDataAccessObject, IRecordGroupLinkPlacementDao
    {
        #region CONSTRUCTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordGroupLinkPlacementDao"/> class.
        /// </summary>
        /// <param name="dataProxy">
        /// The data Proxy.
        /// </param>
        public RecordGroupLinkPlacementDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        #endregion

        #region API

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
        public ICollection<IRecordGroupLinkPlacementSelectDto> Select(int? recordGroupId = null, int? id = null, int? placementId = null, int? currencyId = null, int? startRowNumber = null, int? endRowNumber = null, string flagFilterIdList = null, int flagFilterOption = 0, int sortColumn = 0, int sortOrder = 1, DateTime? addedAfterDateTime = null)
        {
            // Same parameter set as the job select with PlacementId in place of JobId; keep the
            // two in step when the shared filters change.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordGroupId", recordGroupId),
                new DataParameter("Id", id),
                new DataParameter("PlacementId", placementId),
                new DataParameter("StartRowNumber", startRowNumber),
                new DataParameter("EndRowNumber", endRowNumber),
                new DataParameter("SortColumn", sortColumn),
                new DataParameter("SortOrder", sortOrder),
                new DataParameter("FlagFilterIdList", flagFilterIdList),
                new DataParameter("FlagFilterOption",flagFilterOption),
                new DataParameter("CurrencyId", currencyId),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id),
                new DataParameter("AddedAfterDateTime", addedAfterDateTime)
            };

            // With sortColumn 0 and sortOrder 1 as defaults, an unsorted call still sends those
            // values, and their meaning is set by the procedure.
            return this.Execute<IRecordGroupLinkPlacementSelectDto, RecordGroupLinkPlacementSelectDto>(
                "ip_RecordGroupLinkPlacementSelect",
                parameters);
        }

        /// <summary>
        /// The select.
        /// </summary>
        /// <param name="recordGroupId">
        /// The record group id.
        /// </param>
        /// <returns>
        /// The collection of recordGroupLinkPlacement.
        /// </returns>
        public ICollection<IRecordGroupLinkPlacementSelectDto> SelectBasic(int recordGroupId)
        {
            // Needs a current user from the static proxy; there is no API path here.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordGroupId", recordGroupId),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id)
            };

            // Uses the basic procedure but the full placement DTO, so unreturned fields keep their
            // default values.
            return this.Execute<IRecordGroupLinkPlacementSelectDto, RecordGroupLinkPlacementSelectDto>(
                    "ip_RecordGroupPlacementBasicSelect",
                    parameters);
        }
        #endregion
    }
}
