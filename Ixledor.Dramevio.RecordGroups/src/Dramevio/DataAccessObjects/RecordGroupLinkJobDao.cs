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
    /// The job specific data access object.
    /// </summary>
    public class RecordGroupLinkJobDao : BaseDataAccessObject, IRecordGroupLinkJobDao
    {
        #region CONSTRUCTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordGroupLinkJobDao"/> class.
        /// </summary>
        /// <param name="dataProxy">
        /// The data Proxy.
        /// </param>
        public RecordGroupLinkJobDao(IDataProxy dataProxy = null)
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
        public ICollection<IRecordGroupLinkJobSelectDto> Select(int? recordGroupId = null, int? id = null, int? jobId = null, int? currencyId = null, int? startRowNumber = null, int? endRowNumber = null, string flagFilterIdList = null, int flagFilterOption = 0, int sortColumn = 0, int sortOrder = 1, DateTime? addedAfterDateTime = null)
        {
            // The current user id always comes from the static user proxy, so this must run with a
            // signed-in user, unlike the link select, which has an API bypass.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordGroupId", recordGroupId),
                new DataParameter("Id", id),
                new DataParameter("JobId", jobId),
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

            // Paging uses start and end row numbers, both inclusive in whatever way the procedure
            // defines; leaving both null asks for the whole sorted set.
            return this.Execute<IRecordGroupLinkJobSelectDto, RecordGroupLinkJobSelectDto>(
                "ip_RecordGroupLinkJobSelect",
                parameters);
        }

        /// <summary>
        /// The select.
        /// </summary>
        /// <param name="recordGroupId">
        /// The record group id.
        /// </param>
        /// <returns>
        /// The collection of recordGroupLinkJob.
        /// </returns>
        public ICollection<IRecordGroupLinkJobSelectDto> SelectBasic(int recordGroupId)
        {
            // Only the group and the current user are sent, so no paging, sorting, filter or
            // currency applies to this lighter read.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordGroupId", recordGroupId),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id)
            };

            // Calls a different procedure from Select but maps its rows to the same DTO, so
            // columns the basic procedure does not return stay at their defaults.
            return this.Execute<IRecordGroupLinkJobSelectDto, RecordGroupLinkJobSelectDto>(
                    "ip_RecordGroupJobBasicSelect",
                    parameters);
        }
        #endregion
    }
}
