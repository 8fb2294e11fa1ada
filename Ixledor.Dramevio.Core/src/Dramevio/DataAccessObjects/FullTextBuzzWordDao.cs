/*
 * Manages buzz word records through the inherited data helpers, with each method packing its
 * inputs into named parameters for a command. Select can narrow results to pending updates. Insert
 * returns the new key, and Update and Delete act on a single Id. BulkUpdate sets the search-data
 * timestamp on several records at once from an id list string.
 */
namespace Ixledor.Dramevio.DataAccessObjects
{
    using System.Collections.Generic;
    using System.Data;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.DataAccessObjects;
    using Ixledor.Dramevio.Interfaces.DataTransferObjects;

    public class FullTextBuzzWordDao : BaseDataAccessObject<IFullTextBuzzWordDto, FullTextBuzzWordDto>, IFullTextBuzzWordDao
    {
        public FullTextBuzzWordDao(IDataProxy dataProxy) 
            : base(dataProxy)
        {
        }

        /// <summary>
        /// pendingUpdateOnly defaults to false and is always sent, so the command receives an
        /// explicit flag either way.
        /// </summary>
        public ICollection<IFullTextBuzzWordSelectDto> Select(bool pendingUpdateOnly = false)
        {
            var sqlParameters = new List<IDataParameter>();
            sqlParameters.Add(new DataParameter("PendingUpdateOnly", pendingUpdateOnly));

            return this.Execute<IFullTextBuzzWordSelectDto, FullTextBuzzWordSelectDto>("ip_FullTextBuzzWordSelect", sqlParameters);
        }

        public override bool Insert(IFullTextBuzzWordDto dto)
        {
            IList<IDataParameter> sqlParameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("BuzzWord", dto.BuzzWord)
            };

            dto.Id = this.ExecuteScalar<int>("ip_FullTextBuzzWordInsert", sqlParameters);

            // Success here means the returned key is positive. A key of zero or below gives false,
            // while dto.Id still holds that value.
            return (dto.Id > 0);
        }

        public override bool Update(IFullTextBuzzWordDto dto)
        {
            var sqlParameters = new List<IDataParameter>();
            sqlParameters.Add(new DataParameter("Id", dto.Id));
            sqlParameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            sqlParameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
            // The timestamp is only passed through when RecordStatus is 0. For example, a DTO with
            // RecordStatus 1 and a set timestamp sends null for SearchDataLastUpdateDateTime.
            sqlParameters.Add(new DataParameter("SearchDataLastUpdateDateTime", dto.RecordStatus == 0 ? dto.SearchDataLastUpdateDateTime : null));
            return this.ExecuteNonQuery("ip_FullTextBuzzWordUpdate", sqlParameters);
        }

        public override bool Delete(IFullTextBuzzWordDto dto)
        {
            IList<IDataParameter> sqlParameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id)
            };

            return this.ExecuteNonQuery("ip_FullTextBuzzWordDelete", sqlParameters);
        }

        public bool BulkUpdate(string idList, System.DateTime? searchDataLastUpdateDateTime)
        {
            // idList is handed over as one string without parsing here. The modifying user is read
            // from the static user proxy rather than from an argument, so a current user must be
            // available there when this runs.
            IList<IDataParameter> sqlParameters = new List<IDataParameter>
            {
                new DataParameter("IdList", idList),
                new DataParameter("ModifiedUserId", Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id),
                new DataParameter("SearchDataLastUpdateDateTime", searchDataLastUpdateDateTime)
            };

            return this.ExecuteNonQuery("ip_FullTextBuzzWordBulkUpdate", sqlParameters);
        }
    }
}
