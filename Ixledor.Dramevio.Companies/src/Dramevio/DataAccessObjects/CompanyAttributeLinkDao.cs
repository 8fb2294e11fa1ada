using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// The company attribute link data access object.
    /// </summary>
    public class CompanyAttributeLinkDao : Ixledor.Common.DataProxies.BaseDataAccessObject<ICompanyAttributeLinkDto, CompanyAttributeLinkDto>, ICompanyAttributeLinkDao
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CompanyAttributeLinkDao"/> class.
        ///     The company attribute link data access object constructor.
        /// </summary>
        /// <param name="dataProxy">
        /// The data proxy.
        /// </param>
        public CompanyAttributeLinkDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Select the first company attribute link.
        /// </summary>
        /// <param name="id">
        /// The company attribute link id
        /// </param>
        /// <returns>
        /// The company attribute link select data transfer object.
        /// </returns>
        public ICompanyAttributeLinkSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id, ParameterDirection.Input));
            // The same procedure serves both lookups; which filter applies depends only on whether
            // Id or the CompanyId, TableId and RecordId trio is passed, so parameter names must
            // stay in step with the procedure.
            return base.ExecuteFirst<ICompanyAttributeLinkSelectDto, CompanyAttributeLinkSelectDto>(
                "ip_CompanyAttributeLinkSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Select matching company attribute link.
        /// </summary>
        /// <param name="companyId">
        /// The company Id
        /// </param>
        /// <param name="tableId">
        /// The table Id
        /// </param>
        /// <param name="recordId">
        /// The record Id
        /// </param>
        /// <returns>
        /// The list of company attribute link select data transfer objects.
        /// </returns>
        public ICollection<ICompanyAttributeLinkSelectDto> Select(int companyId, int tableId, int recordId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CompanyId", companyId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", tableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordId", recordId, ParameterDirection.Input));
            // All three filters are always sent, so a zero is passed as a real value rather than
            // omitted; the procedure decides whether zero matches or widens the search.
            return base.Execute<ICompanyAttributeLinkSelectDto, CompanyAttributeLinkSelectDto>(
                "ip_CompanyAttributeLinkSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Insert the company attribute link.
        /// </summary>
        /// <param name="dto">
        /// The company attribute link DTO
        /// </param>
        /// <returns>
        /// Returns true if successful otherwise returns false.
        /// </returns>
        public override bool Insert(ICompanyAttributeLinkDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // Parameter names must match the insert procedure's parameters; Id is not sent because
            // the procedure supplies it.
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("CompanyAttributeId", dto.CompanyAttributeId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));
            // The new key comes back as the procedure's scalar result and is written into the
            // caller's DTO, so callers read dto.Id after this call. Any exception from the call
            // propagates instead of returning false, so true here only means no exception was
            // thrown.
            dto.Id = base.ExecuteScalar<int>("ip_CompanyAttributeLinkInsert", parameters, CommandType.StoredProcedure);
            return true;
        }

        /// <summary>
        /// Update the company attribute link.
        /// </summary>
        /// <param name="dto">
        /// The company attribute link DTO
        /// </param>
        /// <returns>
        /// Returns true if successful otherwise returns false.
        /// </returns>
        public override bool Update(ICompanyAttributeLinkDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // Id selects the row and must be set; the other values overwrite the stored ones, so a
            // DTO with unset fields writes those defaults back.
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
            // Only ModifiedUserId is sent here, while insert sends only CreatedUserId; the creator
            // is never changed by an update.
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("CompanyAttributeId", dto.CompanyAttributeId, ParameterDirection.Input));
            parameters.Add(new DataParameter("TableId", dto.TableId, ParameterDirection.Input));
            parameters.Add(new DataParameter("RecordId", dto.RecordId, ParameterDirection.Input));
            return base.ExecuteNonQuery("ip_CompanyAttributeLinkUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Delete the company attribute link.
        /// </summary>
        /// <param name="dto">
        /// The company attribute link DTO
        /// </param>
        /// <returns>
        /// Returns true if successful otherwise returns false.
        /// </returns>
        public override bool Delete(ICompanyAttributeLinkDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // Only the Id is sent, so the rest of the DTO is ignored; the result reports what the
            // base non-query call returns for this procedure.
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            return base.ExecuteNonQuery("ip_CompanyAttributeLinkDelete", parameters, CommandType.StoredProcedure);
        }

        #endregion
    }
}
