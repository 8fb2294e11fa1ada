/*
 * Reads and writes promotion history rows for company contacts by building lists of input
 * parameters and handing them, with a stored procedure name, to the inherited Execute helpers.
 * Reads share one select procedure and differ only in whether they send a row Id or a contact Id.
 * Deletes likewise share one delete procedure. Insert writes the new key back onto the DTO it was
 * given, so a later Update or Delete on that same object carries the Id.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// The base class is closed over the interface and concrete DTO types. Insert, Update and
    /// Delete override its members, while SelectFirst, Select and DeleteByContactId are added here
    /// without the override keyword.
    /// </summary>
    public class CompanyContactPromotionHistoryDao : BaseDataAccessObject<ICompanyContactPromotionHistoryDto, CompanyContactPromotionHistoryDto>,
        ICompanyContactPromotionHistoryDao
    {
        /// <summary>
        /// The proxy is only forwarded to the base class, and this class keeps no state of its own.
        /// </summary>
        public CompanyContactPromotionHistoryDao(IDataProxy dataProxy)
            : base(dataProxy)
        {
        }

        public ICompanyContactPromotionHistorySelectDto SelectFirst(int id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };

            // Calls the same procedure as Select, sending Id in place of CompanyContactId, and
            // returns the single result ExecuteFirst maps onto the concrete select DTO.
            return ExecuteFirst<ICompanyContactPromotionHistorySelectDto, CompanyContactPromotionHistorySelectDto>("ip_CompanyContactPromotionHistorySelect",
                    parameters,
                    CommandType.StoredProcedure);
        }

        /// <summary>
        /// Sends CompanyContactId, for example 12, to the same procedure as SelectFirst and returns
        /// the collection Execute builds from the result.
        /// </summary>
        public ICollection<ICompanyContactPromotionHistorySelectDto> Select(int companyContactId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyContactId", companyContactId, ParameterDirection.Input)
            };

            return Execute<ICompanyContactPromotionHistorySelectDto, CompanyContactPromotionHistorySelectDto>("ip_CompanyContactPromotionHistorySelect",
                    parameters,
                    CommandType.StoredProcedure);
        }

        public override bool Insert(ICompanyContactPromotionHistoryDto dto)
        {
            // Sends CreatedUserId but neither Id nor ModifiedUserId, since the key does not exist
            // yet.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("CompanyContactId", dto.CompanyContactId, ParameterDirection.Input),
                new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
                new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input),
                new DataParameter("JobTitle", dto.JobTitle, ParameterDirection.Input),
                new DataParameter("CompanyDepartmentId", dto.CompanyDepartmentId, ParameterDirection.Input),
                new DataParameter("AddressId", dto.AddressId, ParameterDirection.Input)
            };

            // The caller's DTO is changed here: its Id becomes the scalar the insert procedure
            // returns.
            dto.Id = ExecuteScalar<int>("ip_CompanyContactPromotionHistoryInsert",
                parameters,
                CommandType.StoredProcedure);
            // Success is judged from that key: a returned 57 sets Id to 57 and yields true, while
            // 0 or a negative value is still stored on the DTO and yields false.
            return dto.Id > 0;
        }

        public override bool Update(ICompanyContactPromotionHistoryDto dto)
        {
            // Unlike Insert, this sends Id and ModifiedUserId and leaves out CreatedUserId;
            // nothing is written back to the DTO.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("CompanyContactId", dto.CompanyContactId, ParameterDirection.Input),
                new DataParameter("StartDate", dto.StartDate, ParameterDirection.Input),
                new DataParameter("EndDate", dto.EndDate, ParameterDirection.Input),
                new DataParameter("JobTitle", dto.JobTitle, ParameterDirection.Input),
                new DataParameter("CompanyDepartmentId", dto.CompanyDepartmentId, ParameterDirection.Input),
                new DataParameter("AddressId", dto.AddressId, ParameterDirection.Input)
            };

            return ExecuteNonQuery("ip_CompanyContactPromotionHistoryUpdate", parameters,
                CommandType.StoredProcedure);
        }

        public bool DeleteByContactId(int companyContactId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CompanyContactId", companyContactId, ParameterDirection.Input)
            };

            // Uses the same delete procedure as Delete, but sends CompanyContactId in place of Id.
            return ExecuteNonQuery("ip_CompanyContactPromotionHistoryDelete", parameters,
                CommandType.StoredProcedure);
        }

        public override bool Delete(ICompanyContactPromotionHistoryDto dto)
        {
            // Only dto.Id is read, so a DTO holding just the key is enough to delete a row.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));

            return ExecuteNonQuery("ip_CompanyContactPromotionHistoryDelete", parameters,
                CommandType.StoredProcedure);
        }
    }
}
