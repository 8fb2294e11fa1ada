/*
 * Maps company credit check records to stored procedure calls. Each method builds a list of input
 * parameters from its arguments or from a DTO and passes it to an inherited Execute helper.
 * Single-row and per-company reads share one select procedure, and a separate report procedure
 * takes optional company and expiry filters. Insert, Update and Delete each call their own
 * procedure, and Insert stores the new key on the DTO it was given. The class carries the Obsolete
 * attribute, so code that refers to it compiles with a warning.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.DataAccessObjects
{
    [Obsolete("Not in use")]
    public class CompanyCreditCheckDao : BaseDataAccessObject<ICompanyCreditCheckDto, CompanyCreditCheckDto>, ICompanyCreditCheckDao
    {
        /// <summary>
        /// Callers may omit the proxy. Whatever is given, null included, is passed straight to the
        /// base constructor without any check here.
        /// </summary>
        public CompanyCreditCheckDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        /// <summary>
        /// Calls the same procedure as Select but sends Id in place of CompanyId, and returns the
        /// single result ExecuteFirst maps onto the concrete select DTO.
        /// </summary>
        public ICompanyCreditCheckSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id, ParameterDirection.Input));

            return ExecuteFirst<ICompanyCreditCheckSelectDto, CompanyCreditCheckSelectDto>("ip_CompanyCreditCheckSelect",
                parameters,
                CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends CompanyId, for example 8, to the same select procedure as SelectFirst and returns
        /// the collection Execute builds from the result.
        /// </summary>
        public ICollection<ICompanyCreditCheckSelectDto> Select(int companyId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CompanyId", companyId, ParameterDirection.Input));

            return Execute<ICompanyCreditCheckSelectDto, CompanyCreditCheckSelectDto>(
                "ip_CompanyCreditCheckSelect",
                parameters,
                CommandType.StoredProcedure);
        }

        /// <summary>
        /// Both filters are nullable and are always added, even when null. For example,
        /// SelectReportData(null, 30) sends CompanyId as null and DaysToExpire as 30 to the report
        /// procedure, which is separate from the select procedure used by SelectFirst and Select.
        /// </summary>
        public ICollection<ICompanyCreditCheckSelectDto> SelectReportData(int? companyId, int? daysToExpire)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CompanyId", companyId, ParameterDirection.Input));
            parameters.Add(new DataParameter("DaysToExpire", daysToExpire, ParameterDirection.Input));

            return Execute<ICompanyCreditCheckSelectDto, CompanyCreditCheckSelectDto>(
                "rp_CompanyCreditCheckSelect",
                parameters,
                CommandType.StoredProcedure);
        }

        public override bool Insert(ICompanyCreditCheckDto dto)
        {
            // Sends CreatedUserId and every credit field, but no Id and no timestamps, since the
            // key does not exist yet.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("CompanyId", dto.CompanyId, ParameterDirection.Input));
            parameters.Add(new DataParameter("CheckedDate", dto.CheckedDate, ParameterDirection.Input));
            parameters.Add(new DataParameter("NextCheckDate", dto.NextCheckDate, ParameterDirection.Input));
            parameters.Add(new DataParameter("CreditLimit", dto.CreditLimit, ParameterDirection.Input));
            parameters.Add(new DataParameter("CreditLimitInterval", dto.CreditLimitInterval, ParameterDirection.Input));
            parameters.Add(new DataParameter("CreditLimitCurrencyId", dto.CreditLimitCurrencyId,
                ParameterDirection.Input));
            parameters.Add(new DataParameter("CreditLimitOption", dto.CreditLimitOption, ParameterDirection.Input));
            parameters.Add(new DataParameter("OutstandingBalance", dto.OutstandingBalance, ParameterDirection.Input));
            parameters.Add(new DataParameter("LastOutstandingBalanceDateTime", dto.LastOutstandingBalanceDateTime,
                ParameterDirection.Input));
            parameters.Add(new DataParameter("CreditScore", dto.CreditScore, ParameterDirection.Input));
            parameters.Add(new DataParameter("CreditScoreSourceListItemId", dto.CreditScoreSourceListItemId,
                ParameterDirection.Input));
            parameters.Add(new DataParameter("Notes", dto.Notes, ParameterDirection.Input));

            // The caller's DTO is changed here: its Id becomes the scalar the insert procedure
            // returns.
            dto.Id = ExecuteScalar<int>("ip_CompanyCreditCheckInsert",
                parameters,
                CommandType.StoredProcedure);
            // The result does not depend on that scalar, so the method reports true whenever the
            // call returns, whatever value was stored in dto.Id.
            return true;
        }

        public override bool Update(ICompanyCreditCheckDto dto)
        {
            // Unlike Insert, this sends Id, ModifiedUserId and the DTO's own ModifiedDateTime, and
            // leaves out CreatedUserId. The result is whatever ExecuteNonQuery reports, and
            // nothing is written back to the DTO.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedDateTime", dto.ModifiedDateTime, ParameterDirection.Input));
            parameters.Add(new DataParameter("CompanyId", dto.CompanyId, ParameterDirection.Input));
            parameters.Add(new DataParameter("CheckedDate", dto.CheckedDate, ParameterDirection.Input));
            parameters.Add(new DataParameter("NextCheckDate", dto.NextCheckDate, ParameterDirection.Input));
            parameters.Add(new DataParameter("CreditLimit", dto.CreditLimit, ParameterDirection.Input));
            parameters.Add(new DataParameter("CreditLimitInterval", dto.CreditLimitInterval, ParameterDirection.Input));
            parameters.Add(new DataParameter("CreditLimitCurrencyId", dto.CreditLimitCurrencyId,
                ParameterDirection.Input));
            parameters.Add(new DataParameter("CreditLimitOption", dto.CreditLimitOption, ParameterDirection.Input));
            parameters.Add(new DataParameter("OutstandingBalance", dto.OutstandingBalance, ParameterDirection.Input));
            parameters.Add(new DataParameter("LastOutstandingBalanceDateTime", dto.LastOutstandingBalanceDateTime,
                ParameterDirection.Input));
            parameters.Add(new DataParameter("CreditScore", dto.CreditScore, ParameterDirection.Input));
            parameters.Add(new DataParameter("CreditScoreSourceListItemId", dto.CreditScoreSourceListItemId,
                ParameterDirection.Input));
            parameters.Add(new DataParameter("Notes", dto.Notes, ParameterDirection.Input));

            return ExecuteNonQuery("ip_CompanyCreditCheckUpdate", parameters,
                CommandType.StoredProcedure);
        }

        public override bool Delete(ICompanyCreditCheckDto dto)
        {
            // Only dto.Id is read, so a DTO holding just the key is enough to delete a record.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

            return ExecuteNonQuery("ip_CompanyCreditCheckDelete", parameters,
                CommandType.StoredProcedure);
        }
    }
}
