/*
 * Reads and writes agency tier detail rows through stored procedures, using the data proxy held by
 * the base class. Each method builds a list of named DataParameter values and passes it, with a
 * procedure name, to an inherited Execute, ExecuteFirst, ExecuteScalar or ExecuteNonQuery helper.
 * The read methods return select DTOs rather than the DTO type the class is declared for. Insert
 * writes the new key back into the DTO it was given, so the same object can then go to Update or
 * Delete, which both address the row by dto.Id.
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
    public class AgencyTierDetailDao : BaseDataAccessObject<IAgencyTierDetailDto, AgencyTierDetailDto>, IAgencyTierDetailDao
    {

        #region Constructors
        /// <summary>
        /// The proxy is handed straight to the base class, and this class keeps no fields of its
        /// own.
        /// </summary>
        public AgencyTierDetailDao(IDataProxy dataProxy)
            : base(dataProxy)
        { }

        #endregion

        #region IAgencyTierDetailDao Members

        /// <summary>
        /// Looks up one tier detail by its key. It shares ip_AgencyTierDetailSelect with Select and
        /// differs only in sending Id instead of CompanyId, and it uses ExecuteFirst to get a
        /// single select DTO rather than a collection.
        /// </summary>
        public IAgencyTierDetailSelectDto SelectFirst(int id)
        {

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
               new DataParameter("Id", id)
            };

            return this.ExecuteFirst<IAgencyTierDetailSelectDto, AgencyTierDetailSelectDto>("ip_AgencyTierDetailSelect", parameters);
        }


        /// <summary>
        /// Lists the tier details for one company through the same procedure as SelectFirst,
        /// sending CompanyId as the only parameter.
        /// </summary>
        public ICollection<IAgencyTierDetailSelectDto> Select(int companyId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
               new DataParameter("CompanyId", companyId)
            };

            return this.Execute<IAgencyTierDetailSelectDto, AgencyTierDetailSelectDto>("ip_AgencyTierDetailSelect", parameters);
        }

        /// <summary>
        /// Searches tier details through a separate procedure. The nullable filters are passed
        /// through as they are, so a null categoryListItemId, tierJobFunction, companyJobFunction
        /// or tierLevel reaches the procedure as a null value, while isCurrent is always sent as
        /// true or false.
        /// </summary>
        public ICollection<IAgencyTierDetailSelectDto> SelectCompany(string companyName, int? categoryListItemId, int? tierJobFunction, int? companyJobFunction, int? tierLevel, bool isCurrent)
        {
            // The list order differs from the method signature, with CompanyName last, and each
            // value carries its own parameter name.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                 new DataParameter("CategoryListItemId", categoryListItemId),
                 new DataParameter("TierJobFunction", tierJobFunction),
                 new DataParameter("CompanyJobFunction", companyJobFunction),
                 new DataParameter("TierLevel", tierLevel),
                 new DataParameter("IsCurrent", isCurrent),
                 new DataParameter("CompanyName", companyName)

             };


            return this.Execute<IAgencyTierDetailSelectDto, AgencyTierDetailSelectDto>("ip_AgencyTierDetailCompanySelect", parameters);
        }

        #endregion
        #region Implementation of IAgencyTierDetailDao

        /// <summary>
        /// Sends the creation fields, with CreatedUserId but without Id or ModifiedUserId.
        /// </summary>
        public override bool Insert(IAgencyTierDetailDto dto)
        {

            IList<IDataParameter> parameters = new List<IDataParameter>
       {
            new DataParameter("RecordStatus", dto.RecordStatus),
            new DataParameter("CreatedUserId", dto.CreatedUserId),
            new DataParameter("AgencyCompanyId", dto.AgencyCompanyId),
            new DataParameter("TierLevel", dto.TierLevel),
            new DataParameter("StartDate", dto.StartDate),
            new DataParameter("EndDate", dto.EndDate),
            new DataParameter("CategoryListItemId", dto.CategoryListItemId),
            new DataParameter("JobFunctionListItemId", dto.JobFunctionListItemId),
            new DataParameter("Description", dto.Description),
            new DataParameter("IsActive", dto.IsActive)
        };
            // The procedure's scalar result becomes the new key on the caller's DTO. For example,
            // a result of 57 sets dto.Id to 57 and Insert returns true, while a result of 0 sets
            // dto.Id to 0 and Insert returns false.
            dto.Id = this.ExecuteScalar<int>("ip_AgencyTierDetailInsert", parameters, CommandType.StoredProcedure);
            return dto.Id > 0;

        }

        /// <summary>
        /// Sends the same fields as Insert, plus Id to pick the row and ModifiedUserId in place of
        /// CreatedUserId; the result is whatever ExecuteNonQuery reports.
        /// </summary>
        public override bool Update(IAgencyTierDetailDto dto)
        {

            IList<IDataParameter> parameters = new List<IDataParameter>
        {
            new DataParameter("Id", dto.Id),
            new DataParameter("RecordStatus", dto.RecordStatus),
            new DataParameter("ModifiedUserId", dto.ModifiedUserId),
            new DataParameter("AgencyCompanyId", dto.AgencyCompanyId),
            new DataParameter("TierLevel", dto.TierLevel),
            new DataParameter("StartDate", dto.StartDate),
            new DataParameter("EndDate", dto.EndDate),
            new DataParameter("CategoryListItemId", dto.CategoryListItemId),
            new DataParameter("JobFunctionListItemId", dto.JobFunctionListItemId),
            new DataParameter("Description", dto.Description),
            new DataParameter("IsActive", dto.IsActive)
        };

            return ExecuteNonQuery("ip_AgencyTierDetailUpdate", parameters, CommandType.StoredProcedure);

        }

        /// <summary>
        /// Only dto.Id is sent; no other field of the DTO reaches the procedure.
        /// </summary>
        public override bool Delete(IAgencyTierDetailDto dto)
        {

            IList<IDataParameter> parameters = new List<IDataParameter>
        {
            new DataParameter("Id", dto.Id)
        };

            return ExecuteNonQuery("ip_AgencyTierDetailDelete", parameters, CommandType.StoredProcedure);

        }

        #endregion
    }


}
