/*
 * Stores and reads installation log rows through stored procedures, one procedure per operation.
 * Each public method builds a list of named input parameters from its arguments or from a DTO,
 * then hands it to a base-class execute helper along with the procedure name. The two public
 * selects both go through one private Select, which always sends all three filter parameters and
 * passes null for any the caller does not give. Insert writes the returned scalar back into the
 * DTO's Id, so callers read the new key from the same object they passed in.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;
using Ixledor.Dramevio.ProductReleaseManagement.DataTransferObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.ProductReleaseManagement.DataAccessObjects
{
    public class InstallationLogDao : BaseDataAccessObject<IInstallationLogDto, InstallationLogDto>, IInstallationLogDao
    {
        #region Constructors

        /// <summary>
        /// Passes the proxy straight to the base class, with null as its second argument.
        /// </summary>
        public InstallationLogDao(IDataProxy dataProxy)
            : base(dataProxy, null)
        {
        }

        #endregion Constructors

        #region IBaseDataAccessObject Members

        public ICollection<IInstallationLogSelectDto> Select(int? id)
        {
            // Two arguments bind to the private three-parameter Select, so ProductReleaseId and
            // LastLogDateTimeOffset both go out as null.
            return Select(id, null);
        }

        public ICollection<IInstallationLogSelectDto> SelectByProductReleaseId(int productReleaseId, DateTimeOffset? lastLogDateTime)
        {
            // Id is sent as null, so only the release and the optional last log time are supplied;
            // a null lastLogDateTime is sent as null too.
            return Select(null, productReleaseId, lastLogDateTime);
        }

        public override bool Insert(IInstallationLogDto dto)
        {
            IList<IDataParameter> paramList = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("ProductReleaseId", dto.ProductReleaseId, ParameterDirection.Input),
                new DataParameter("Information", dto.Information, ParameterDirection.Input),
                new DataParameter("ErrorInformation", dto.ErrorInformation, ParameterDirection.Input)
            };

            // The procedure's scalar result becomes the new Id. Success below means that value is
            // positive, so a result of 0 reports false.
            dto.Id = ExecuteScalar<int>("ip_InstallationLogInsert", paramList, CommandType.StoredProcedure, null);

            return (dto.Id > 0);
        }

        public override bool Update(IInstallationLogDto dto)
        {
            IList<IDataParameter> paramList = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("ProductReleaseId", dto.ProductReleaseId, ParameterDirection.Input),
                new DataParameter("Information", dto.Information, ParameterDirection.Input),
                new DataParameter("ErrorInformation", dto.ErrorInformation, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_InstallationLogUpdate", paramList, CommandType.StoredProcedure, null);
        }

        public override bool Delete(IInstallationLogDto dto)
        {
            IList<IDataParameter> paramList = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_InstallationLogDelete", paramList, CommandType.StoredProcedure, null);
        }

        #endregion IBaseDataAccessObject Members

        #region Private Methods

        /// <summary>
        /// Builds the same three parameters for every caller and maps the rows into
        /// InstallationLogSelectDto instances.
        /// </summary>
        private ICollection<IInstallationLogSelectDto> Select(int? id, int? productReleaseId, DateTimeOffset? lastLogDateTime = null)
        {
            IList<IDataParameter> paramList = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("ProductReleaseId", productReleaseId, ParameterDirection.Input),
                new DataParameter("LastLogDateTimeOffset", lastLogDateTime, ParameterDirection.Input)
            };

            return Execute<IInstallationLogSelectDto, InstallationLogSelectDto>("ip_InstallationLogSelect", paramList, CommandType.StoredProcedure, null, null);
        }

        #endregion Private Methods

        /// <summary>
        /// Only the release id is sent, and the bool comes straight from ExecuteNonQuery.
        /// </summary>
        public bool ClearLogsForRelease(int releaseId)
        {
            IList<IDataParameter> paramList = new List<IDataParameter>
            {
                new DataParameter("ProductReleaseId", releaseId, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_InstallationLogClear", paramList, CommandType.StoredProcedure, null);
        }
    }
}
