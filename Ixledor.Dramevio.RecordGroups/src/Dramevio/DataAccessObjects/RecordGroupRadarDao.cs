namespace Ixledor.Dramevio.DataAccessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
    using BusinessObjects = Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Common.Lib.Extensions;
    using System.Data.SqlClient;
    /// <summary>
    /// The record group radar data access object.
    /// </summary>
    public class RecordGroupRadarDao : BaseDataAccessObject<IRecordGroupRadarDto, RecordGroupRadarDto>, IRecordGroupRadarDao
    {
        #region CONSTRUCTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordGroupRadarDao"/> class.
        /// </summary>
        /// <param name="dataProxy">
        /// The data Proxy.
        /// </param>
        public RecordGroupRadarDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        #endregion

        #region API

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
        public IRecordGroupRadarSelectDto SelectFirst(int? id, int? recordGroupId)
        {
            // Unlike Select, this sends the current user id, so the same procedure may return
            // different rows depending on who asks.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("RecordGroupId", recordGroupId),
                new DataParameter("UserId", BusinessObjects.StaticUserProxy.UserProxy.User.Id)
            };

            // Only the first row is kept; if several radars match, which one is returned depends
            // on the procedure's ordering.
            return this.ExecuteFirst<IRecordGroupRadarSelectDto, RecordGroupRadarSelectDto>(
                "ip_RecordGroupRadarSelect",
                parameters);
        }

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
        public ICollection<IRecordGroupRadarSelectDto> Select(int? id = null, int? recordGroupId = null)
        {
            // No UserId is sent, so this runs without a signed-in user and the procedure gets null
            // for its user filter.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("RecordGroupId", recordGroupId)
            };

            return this.Execute<IRecordGroupRadarSelectDto, RecordGroupRadarSelectDto>(
                "ip_RecordGroupRadarSelect",
                parameters);
        }

        /// <summary>
        /// Insert a record group radar.
        /// </summary>
        /// <param name="dto">
        /// The dto of the recordGroupRadar to Insert.
        /// </param>
        /// <returns>
        /// Boolean indicating success or not.
        /// </returns>
        public override bool Insert(IRecordGroupRadarDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordGroupId", dto.RecordGroupId),
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("RadarMode", dto.RadarMode),
                new DataParameter("Definition", dto.Definition)
            };

            // The key the database assigns is written back onto the dto.
            dto.Id = this.ExecuteScalar<int>("ip_RecordGroupRadarInsert", parameters);
            // A non-positive key counts as failure.
            return dto.Id > 0;
        }

        /// <summary>
        /// Update a record group radar.
        /// </summary>
        /// <param name="dto">
        ///     The dto of the recordGroupRadar to update.
        /// </param>
        /// <returns>
        /// Boolean indicating success or not.
        /// </returns>
        public override bool Update(IRecordGroupRadarDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("RadarMode",dto.RadarMode),
                new DataParameter("Definition",dto.Definition)
            };

            // Mode and definition are always overwritten, so a partly filled dto will clear the
            // fields it leaves empty.
            return this.ExecuteNonQuery(
                "ip_RecordGroupRadarUpdate",
                parameters);
        }

        /// <summary>
        /// Deletes an recordGroupRadar, it will also delete any NonStandard recordGroups.
        /// </summary>
        /// <param name="dto">
        /// The dto of the recordGroupRadar to delete.
        /// </param>
        /// <returns>
        /// Boolean indicating success or not.
        /// </returns>
        public override bool Delete(IRecordGroupRadarDto dto)
        {
            // Only Id is used; any other keys on the dto are ignored.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id)
            };

            return this.ExecuteNonQuery(
                "ip_RecordGroupRadarDelete",
                parameters);
        }

        /// <summary>
        /// Selects record radars that are due for execution.
        /// </summary>
        /// <returns>
        /// The record group radars of which only one will do.
        /// </returns>
        public ICollection<IRecordGroupRadarSelectDto> SelectRadarsToRun()
        {
            // No parameters are sent; which radars are due is decided entirely by the procedure,
            // with no current user involved, so this suits background runs.
            return this.Execute<IRecordGroupRadarSelectDto, RecordGroupRadarSelectDto>(
                "ip_RecordGroupRadarToRunSelect",
                null);
        }

        /// <summary>
        /// Updates a Radar State
        /// </summary>
        /// <param name="radarId">The radar id.</param>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public bool UpdateRadarMode(int radarId, byte mode)
        {
            // The modifying user comes from the static proxy, so a run without a signed-in user
            // fails here even though SelectRadarsToRun does not need one.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", radarId),
                new DataParameter("ModifiedUserId", BusinessObjects.StaticUserProxy.UserProxy.User.Id),
                new DataParameter("RadarMode", mode)
            };

            return ExecuteNonQuery("ip_RecordGroupRadarModeUpdate", parameters);

        }
        #endregion
    }
}
