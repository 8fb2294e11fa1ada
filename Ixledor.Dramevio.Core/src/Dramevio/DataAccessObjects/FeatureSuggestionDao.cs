/*
 * Stores and fetches feature suggestions through the data proxy. Each method builds a list of
 * named parameters from its arguments or DTO and passes it, with a command name, to an inherited
 * Execute helper. SelectFirst and Select both call ip_FeatureSuggestionSelect: the first passes
 * only Id and asks for one row, and the second passes a set of user, status and date filters and
 * returns a collection. Insert writes the returned key back onto the DTO, while Update and Delete
 * return the helper's boolean result directly.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Accounting.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.Accounting.DataTransferObjects;

    public class FeatureSuggestionDao : BaseDataAccessObject<IFeatureSuggestionDto, FeatureSuggestionDto>, IFeatureSuggestionDao
    {
        /// <summary>
        /// The proxy argument has no default value here, so callers must always pass one.
        /// </summary>
        public FeatureSuggestionDao(IDataProxy dataProxy) 
            : base(dataProxy)
        {
        }

        public IFeatureSuggestionSelectDto SelectFirst(int id)
        {
            IList<IDataParameter> sqlParameters = new List<IDataParameter>
            {
                new DataParameter("Id", id)
            };

            // ExecuteFirst reads from the same command as Select, but only the Id parameter is
            // supplied; the other filters are left out of the call entirely.
            return this.ExecuteFirst<IFeatureSuggestionSelectDto, FeatureSuggestionSelectDto>("ip_FeatureSuggestionSelect", sqlParameters);
        }

        public ICollection<IFeatureSuggestionSelectDto> Select(int userId, byte sentStatus, DateTime createFromDateTime, DateTime createToDateTime, DateTime sentFromDateTime, DateTime sentDateTime, byte commentStatus)
        {
            // All seven filters are value types and are always sent, so this method offers no way
            // to leave one of them unset.
            IList<IDataParameter> sqlParameters = new List<IDataParameter>
            {
                new DataParameter("UserId", userId),
                new DataParameter("SentStatus", sentStatus),
                new DataParameter("CreateFromDateTime", createFromDateTime),
                new DataParameter("CreateToDateTime", createToDateTime),
                new DataParameter("SentFromDateTime", sentFromDateTime),
                new DataParameter("SentDateTime", sentDateTime),
                new DataParameter("CommentStatus", commentStatus)
            };

            return this.Execute<IFeatureSuggestionSelectDto, FeatureSuggestionSelectDto>("ip_FeatureSuggestionSelect", sqlParameters);
        }

        public override bool Insert(IFeatureSuggestionDto dto)
        {
            IList<IDataParameter> sqlParameters = new List<IDataParameter>
            {
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("UserId", dto.UserId),
                new DataParameter("FeatureAreaName", dto.FeatureAreaName),
                new DataParameter("Description", dto.Description),
                new DataParameter("Benefits", dto.Benefits),
                new DataParameter("CurrentVersion", dto.CurrentVersion),
                new DataParameter("AdditionalInformation", dto.AdditionalInformation)
            };

            // The key produced by the insert command is copied onto dto.Id. The method then
            // returns true without examining that key.
            dto.Id = this.ExecuteScalar<int>("ip_FeatureSuggestionInsert", sqlParameters);
            return (true);
        }

        public override bool Update(IFeatureSuggestionDto dto)
        {
            IList<IDataParameter> sqlParameters = new List<IDataParameter>();
            // Update sends ModifiedUserId in place of CreatedUserId and identifies the row by Id.
            // The remaining fields match those that Insert sends.
            sqlParameters.Add(new DataParameter("Id", dto.Id));
            sqlParameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            sqlParameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
            sqlParameters.Add(new DataParameter("UserId", dto.UserId));
            sqlParameters.Add(new DataParameter("FeatureAreaName", dto.FeatureAreaName));
            sqlParameters.Add(new DataParameter("Description", dto.Description));
            sqlParameters.Add(new DataParameter("Benefits", dto.Benefits));
            sqlParameters.Add(new DataParameter("CurrentVersion", dto.CurrentVersion));
            sqlParameters.Add(new DataParameter("AdditionalInformation", dto.AdditionalInformation));

            return this.ExecuteNonQuery("ip_FeatureSuggestionUpdate", sqlParameters);
        }

        public override bool Delete(IFeatureSuggestionDto dto)
        {
            IList<IDataParameter> sqlParameters = new List<IDataParameter>();
            // Delete needs only the Id, so a DTO with just its key set is enough.
            sqlParameters.Add(new DataParameter("Id", dto.Id));

            return this.ExecuteNonQuery("ip_FeatureSuggestionDelete", sqlParameters);
        }
    }
}
