/*
 * Maps saved-search records to stored procedures. Each method builds an ordered list of named
 * input parameters from its arguments or from a search DTO and hands it to one of the base class
 * executors, which return DTOs, a scalar or a success flag. Both select methods call the same
 * procedure and add the current user's id from the static user proxy, so a current user must be
 * set before they are called. Insert writes the generated key back into the DTO it was given,
 * while Update, Delete and the name-only update each send just the fields their procedure takes.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Inherits the generic base typed on ISearchDto and SearchDto, and overrides its Insert,
    /// Update and Delete with procedure-specific parameter lists.
    /// </summary>
    public class SearchDao : BaseDataAccessObject<ISearchDto, SearchDto>, ISearchDao
    {
        public SearchDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        #region ISearchDao Members

        /// <summary>
        /// Calls the same procedure as Select but keyed by Id alone, and returns only the first
        /// mapped row as a single DTO; includeDefinition is forwarded as a flag.
        /// </summary>
        public ISearchSelectDto SelectFirst(int id, bool includeDefinition)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("IncludeDefinition", includeDefinition, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return this.ExecuteFirst<ISearchSelectDto, SearchSelectDto>("ip_SearchSelect", parameters);
        }

        /// <summary>
        /// Every filter is nullable and is sent as given, nulls included, so callers can combine
        /// whichever of owner, table, result record and linked record they need; the linked ids go
        /// out under the RecordLink parameter names.
        /// </summary>
        public ICollection<ISearchSelectDto> Select(int? ownerUserId, int? tableId, int? resultTableId, int? resultRecordId, int? linkedTableId, int? linkedRecordId, bool includeDefinition)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("OwnerUserId", ownerUserId, ParameterDirection.Input),
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("ResultTableId", resultTableId, ParameterDirection.Input),
                new DataParameter("ResultRecordId", resultRecordId, ParameterDirection.Input),
                new DataParameter("RecordLinkTableId", linkedTableId, ParameterDirection.Input),
                new DataParameter("RecordLinkRecordId", linkedRecordId, ParameterDirection.Input),
                new DataParameter("IncludeDefinition", includeDefinition, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            return this.Execute<ISearchSelectDto, SearchSelectDto>("ip_SearchSelect", parameters);
        }

        /// <summary>
        /// Sends the creation fields, stores the scalar returned by ip_SearchInsert as dto.Id and
        /// reports success only for a positive id; for example, a returned 57 gives true with
        /// dto.Id set to 57, while 0 gives false and still overwrites dto.Id with 0.
        /// </summary>
        public override bool Insert(ISearchDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("Description", dto.Description, ParameterDirection.Input),
                new DataParameter("Definition", dto.Definition, ParameterDirection.Input),
                new DataParameter("TableId", dto.TableId, ParameterDirection.Input),
                new DataParameter("OwnerUserId", dto.OwnerUserId, ParameterDirection.Input),
                new DataParameter("IsRanked", dto.IsRanked, ParameterDirection.Input),
                new DataParameter("MaximumResult", dto.MaximumResult, ParameterDirection.Input),
                new DataParameter("TotalResult", dto.TotalResult, ParameterDirection.Input),
                new DataParameter("IsDefault", dto.IsDefault, ParameterDirection.Input),
                new DataParameter("SearchType", dto.SearchType, ParameterDirection.Input),
            };

            dto.Id = this.ExecuteScalar<int>("ip_SearchInsert", parameters);

            return dto.Id > 0;
        }

        /// <summary>
        /// Keyed by dto.Id and stamped with ModifiedUserId. TableId, IsRanked and CreatedUserId are
        /// not sent, so changing them on the DTO has no effect through this method, while
        /// RecordStatus, which Insert does not send, is sent here.
        /// </summary>
        public override bool Update(ISearchDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("Name", dto.Name, ParameterDirection.Input),
                new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input),
                new DataParameter("Description", dto.Description, ParameterDirection.Input),
                new DataParameter("Definition", dto.Definition, ParameterDirection.Input),
                new DataParameter("OwnerUserId", dto.OwnerUserId, ParameterDirection.Input),
                new DataParameter("MaximumResult", dto.MaximumResult, ParameterDirection.Input),
                new DataParameter("TotalResult", dto.TotalResult, ParameterDirection.Input),
                new DataParameter("IsDefault", dto.IsDefault, ParameterDirection.Input),
                new DataParameter("SearchType", dto.SearchType, ParameterDirection.Input),
            };

            return this.ExecuteNonQuery("ip_SearchUpdate", parameters);
        }

        /// <summary>
        /// Sends both the id and the creator id. DeleteTemporarySearchesByUserId calls the same
        /// procedure with only CreatedUserId, so any change to ip_SearchDelete's parameters affects
        /// both methods.
        /// </summary>
        public override bool Delete(ISearchDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id, ParameterDirection.Input),
                new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input),
            };

            return this.ExecuteNonQuery("ip_SearchDelete", parameters);
        }

        /// <summary>
        /// Takes no parameters; which searches count as having no results is decided entirely
        /// inside the procedure.
        /// </summary>
        public bool DeleteWithNoResults()
        {
            return this.ExecuteNonQuery("ip_SearchWithNoResultsDelete");
        }

        /// <summary>
        /// All five values go to a single procedure call, and deleteResults is passed through as a
        /// flag rather than acted on here.
        /// </summary>
        public bool SaveSearchResults(int searchId, int modifiedUserId, int tempSearchId, int searchTableNumber, bool deleteResults)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SearchId", searchId, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("TempSearchId", tempSearchId, ParameterDirection.Input),
                new DataParameter("SearchTableNumber", searchTableNumber, ParameterDirection.Input),
                new DataParameter("DeleteResults", deleteResults, ParameterDirection.Input),
            };

            return this.ExecuteNonQuery("ip_SearchResultSaveUpdate", parameters);
        }

        public bool DeleteTemporarySearchesByUserId(int userId)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserId", userId, ParameterDirection.Input),
            };

            return this.ExecuteNonQuery("ip_SearchDelete", parameters);
        }

        /// <summary>
        /// Changes only the name and modifier through its own procedure, leaving untouched the
        /// other fields that Update would resend.
        /// </summary>
        public bool SearchNameUpdate(int id, int modifiedUserId, string name)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("ModifiedUserId", modifiedUserId, ParameterDirection.Input),
                new DataParameter("Name", name, ParameterDirection.Input),
            };

            return this.ExecuteNonQuery("ip_SearchNameUpdate", parameters);
        }

        #endregion
    }
}
