/*
 * Reads and writes company attribute rows through stored procedures run by inherited helpers.
 * SelectFirst and Select share one select procedure and differ only in sending Id or CompanyId.
 * Insert passes the attribute fields, including the text, dates and AwrType, and stores the
 * returned key on the DTO. Update resends the same fields keyed by that Id, and Delete needs the
 * Id alone.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class CompanyAttributeDao : BaseDataAccessObject<ICompanyAttributeDto, CompanyAttributeDto>, ICompanyAttributeDao
    {
        #region Constructors

        /// <summary>
        /// The proxy argument is optional, so the class can be built with no arguments; null is
        /// then handed to the base constructor.
        /// </summary>
        public CompanyAttributeDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        { }
        #endregion

        #region Implementation of ICompanyAttributeDao
        /// <summary>
        /// Fetches one attribute by key, sending Id as the only parameter and taking the first row
        /// of ip_CompanyAttributeSelect.
        /// </summary>
        public ICompanyAttributeSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", id));

            return this.ExecuteFirst<ICompanyAttributeSelectDto, CompanyAttributeSelectDto>("ip_CompanyAttributeSelect", parameters);
        }

        /// <summary>
        /// Lists all attributes of one company through the same procedure as SelectFirst, sending
        /// CompanyId as the only parameter.
        /// </summary>
        public ICollection<ICompanyAttributeSelectDto> Select(int companyId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CompanyId", companyId));

            return this.Execute<ICompanyAttributeSelectDto, CompanyAttributeSelectDto>("ip_CompanyAttributeSelect", parameters);

        }

        #endregion

        #region Overriden methods
        /// <summary>
        /// Sends every attribute field except Id, RecordStatus and ModifiedUserId; StartDate and
        /// EndDate are passed through as the DTO holds them.
        /// </summary>
        public override bool Insert(ICompanyAttributeDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));
            parameters.Add(new DataParameter("CompanyId", dto.CompanyId));
            parameters.Add(new DataParameter("Name", dto.Name));
            parameters.Add(new DataParameter("Description", dto.Description));
            parameters.Add(new DataParameter("TypeListItemId", dto.TypeListItemId));
            parameters.Add(new DataParameter("StartText", dto.StartText));
            parameters.Add(new DataParameter("StartDate", dto.StartDate));
            parameters.Add(new DataParameter("EndDate", dto.EndDate));
            parameters.Add(new DataParameter("AwrType", dto.AwrType));

            // The scalar result is taken as the new key; for example, a result of 31 sets dto.Id
            // to 31.
            dto.Id = this.ExecuteScalar<int>("ip_CompanyAttributeInsert", parameters,
                CommandType.StoredProcedure);

            // The result is true whenever ExecuteScalar returns, even if the stored key is 0; an
            // exception from that call is not caught here and reaches the caller.
            return true;

        }

        /// <summary>
        /// Sends the same fields as Insert, plus Id to select the row, RecordStatus, and
        /// ModifiedUserId in place of CreatedUserId; the result is what ExecuteNonQuery reports.
        /// </summary>
        public override bool Update(ICompanyAttributeDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
            parameters.Add(new DataParameter("CompanyId", dto.CompanyId));
            parameters.Add(new DataParameter("Name", dto.Name));
            parameters.Add(new DataParameter("Description", dto.Description));
            parameters.Add(new DataParameter("TypeListItemId", dto.TypeListItemId));
            parameters.Add(new DataParameter("StartText", dto.StartText));
            parameters.Add(new DataParameter("StartDate", dto.StartDate));
            parameters.Add(new DataParameter("EndDate", dto.EndDate));
            parameters.Add(new DataParameter("AwrType", dto.AwrType));

            return ExecuteNonQuery("ip_CompanyAttributeUpdate", parameters,
                CommandType.StoredProcedure);

        }

        /// <summary>
        /// Only dto.Id is sent, so a DTO carrying just the key is enough to delete the row.
        /// </summary>
        public override bool Delete(ICompanyAttributeDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id));

            return ExecuteNonQuery("ip_CompanyAttributeDelete", parameters,
                CommandType.StoredProcedure);

        }

        #endregion
    }
}
