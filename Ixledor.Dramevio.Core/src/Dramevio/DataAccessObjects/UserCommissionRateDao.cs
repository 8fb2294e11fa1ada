/*
 * Reads and writes user commission rate records by wrapping each DTO field in a DataParameter and
 * calling one stored procedure per operation. The class carries the Obsolete attribute, so the
 * compiler warns wherever it is referenced. Insert stores the procedure's scalar result as the new
 * Id and succeeds only when that Id is positive. Update and delete pass through the base class's
 * non-query result, and the one read returns a collection from the select procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
	/// <summary>
	/// Obsolete without its error flag only raises a warning, so code that uses this class still
	/// compiles.
	/// </summary>
	[Obsolete("Not in use")]
    public class UserCommissionRateDao : BaseDataAccessObject<IUserCommissionRateDto, UserCommissionRateDto>, IUserCommissionRateDao
    {
        public UserCommissionRateDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        /// <summary>
        /// The nullable id is added as a parameter in every case, null included, so the procedure
        /// receives an Id parameter even when no record is named.
        /// </summary>
        public ICollection<IUserCommissionRateSelectDto> Select(int? id)
        {
            IList<IDataParameter> parameterList = new List<IDataParameter>();
            parameterList.Add(new DataParameter("Id", id));
            return Execute<IUserCommissionRateSelectDto, UserCommissionRateSelectDto>("ip_UserCommissionRateSelect", parameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Unlike the insert methods of the other DAOs here, this one sends RecordStatus at
        /// creation time alongside CreatedUserId.
        /// </summary>
        public override bool Insert(IUserCommissionRateDto dto)
        {
            IList<IDataParameter> parameterList = new List<IDataParameter>();
            parameterList.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            parameterList.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));
            parameterList.Add(new DataParameter("UserId", dto.UserId));
            parameterList.Add(new DataParameter("StartDate", dto.StartDate));
            parameterList.Add(new DataParameter("CommissionRate", dto.CommissionRate));
            parameterList.Add(new DataParameter("CommissionStartValue", dto.CommissionStartValue));
            // The scalar result becomes dto.Id in every case; anything not above zero, such as 0
            // or -1, makes the method return false.
            dto.Id = ExecuteScalar<int>("ip_UserCommissionRateInsert", parameterList, CommandType.StoredProcedure);
            return dto.Id > 0;
        }

        public override bool Update(IUserCommissionRateDto dto)
        {
            IList<IDataParameter> parameterList = new List<IDataParameter>();
            parameterList.Add(new DataParameter("Id", dto.Id));
            parameterList.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            parameterList.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
            // ModifiedDateTime is taken from the DTO as it stands, so the value sent is whatever
            // the caller set on the object.
            parameterList.Add(new DataParameter("ModifiedDateTime", dto.ModifiedDateTime));
            parameterList.Add(new DataParameter("UserId", dto.UserId));
            parameterList.Add(new DataParameter("StartDate", dto.StartDate));
            parameterList.Add(new DataParameter("CommissionRate", dto.CommissionRate));
            parameterList.Add(new DataParameter("CommissionStartValue", dto.CommissionStartValue));
            return ExecuteNonQuery("ip_UserCommissionRateUpdate", parameterList, CommandType.StoredProcedure);
        }

        public override bool Delete(IUserCommissionRateDto dto)
        {
            IList<IDataParameter> parameterList = new List<IDataParameter>();
            // Delete depends only on Id; the rest of the DTO is not read.
            parameterList.Add(new DataParameter("Id", dto.Id));
            return ExecuteNonQuery("ip_UserCommissionRateDelete", parameterList, CommandType.StoredProcedure);
        }
    }
}
