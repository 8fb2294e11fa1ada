/*
 * Stores record posting configurations by passing DTO fields as named input parameters to
 * ip_RecordPostingConfiguration stored procedures through the inherited execute helpers. Each
 * configuration has a name, a URL, five availability flags (applicant, company, contact, job,
 * placement) and a multi-record posting switch. Reads go through one select method with an
 * optional id. Insert assigns the database key back to the DTO, and Update and Delete then use
 * that key.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordPosting.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordPosting.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class RecordPostingConfigurationDao : BaseDataAccessObject<IRecordPostingConfigurationDto, RecordPostingConfigurationDto>, IRecordPostingConfigurationDao
    {
        public RecordPostingConfigurationDao(IDataProxy dataProxy) : base(dataProxy) { }

        /// <summary>
        /// Id is nullable and is sent as is. The result is always a collection, even when an id is
        /// given, so a caller wanting one configuration takes it from the collection.
        /// </summary>
        public ICollection<IRecordPostingConfigurationSelectDto> Select(int? id)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input)
            };
            return this.Execute<IRecordPostingConfigurationSelectDto, RecordPostingConfigurationSelectDto>(
                "ip_RecordPostingConfigurationSelect", parameters, CommandType.StoredProcedure, null, null);
        }

        /// <summary>
        /// Sends CreatedUserId and all configuration fields. RecordStatus is not part of an insert
        /// here.
        /// </summary>
        public override bool Insert(IRecordPostingConfigurationDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("Url", dto.Url, ParameterDirection.Input),
                new DataParameter("IsAvailableForApplicant", dto.IsAvailableForApplicant, ParameterDirection.Input),
                new DataParameter("IsAvailableForCompany", dto.IsAvailableForCompany, ParameterDirection.Input),
                new DataParameter("IsAvailableForContact", dto.IsAvailableForContact, ParameterDirection.Input),
                new DataParameter("IsAvailableForJob", dto.IsAvailableForJob, ParameterDirection.Input),
                new DataParameter("IsAvailableForPlacement", dto.IsAvailableForPlacement, ParameterDirection.Input),
                new DataParameter("EnableMultiRecordPosting", dto.EnableMultiRecordPosting, ParameterDirection.Input)
            };
            // The scalar result is stored as the key, but the return value below does not depend
            // on it. An insert yielding 0 still returns true, so dto.Id is the value that shows
            // the outcome.
            dto.Id = this.ExecuteScalar<int>("ip_RecordPostingConfigurationInsert", parameters, CommandType.StoredProcedure);
            return true;
        }

        /// <summary>
        /// Sends Id, RecordStatus and ModifiedUserId with every configuration field. A DTO carrying
        /// only the edited fields would send defaults for the rest.
        /// </summary>
        public override bool Update(IRecordPostingConfigurationDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("Url", dto.Url, ParameterDirection.Input),
                new DataParameter("IsAvailableForApplicant", dto.IsAvailableForApplicant, ParameterDirection.Input),
                new DataParameter("IsAvailableForCompany", dto.IsAvailableForCompany, ParameterDirection.Input),
                new DataParameter("IsAvailableForContact", dto.IsAvailableForContact, ParameterDirection.Input),
                new DataParameter("IsAvailableForJob", dto.IsAvailableForJob, ParameterDirection.Input),
                new DataParameter("IsAvailableForPlacement", dto.IsAvailableForPlacement, ParameterDirection.Input),
                new DataParameter("EnableMultiRecordPosting", dto.EnableMultiRecordPosting, ParameterDirection.Input)
            };
            return this.ExecuteNonQuery("ip_RecordPostingConfigurationUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Only Id is sent. The deletes in the other record DAOs also pass table and record pairs.
        /// </summary>
        public override bool Delete(IRecordPostingConfigurationDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input)
            };
            return this.ExecuteNonQuery("ip_RecordPostingConfigurationDelete", parameters, CommandType.StoredProcedure);
        }
    }
}
