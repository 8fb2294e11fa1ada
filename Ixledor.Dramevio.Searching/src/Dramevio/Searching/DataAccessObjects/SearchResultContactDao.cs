using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
    /// <summary>
    /// The search result contact dao.
    /// </summary>
    public class SearchResultContactDao : BaseDataAccessObject, ISearchResultContactDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchResultContactDao"/> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        public SearchResultContactDao(IDataProxy dataProxy)
            : base(dataProxy)
        {
        }

        /// <summary> The select.</summary>
        /// <param name="searchId">The search id.</param>
        /// <param name="startRow">The start row.</param>
        /// <param name="endRow">The end row.</param>
        /// <param name="bestMatch">The best match.</param>
        /// <param name="minRank">The min rank.</param>
        /// <param name="searchResultTableNumber">The search result table number.</param>
        /// <param name="sortFieldId">The sort field Id.</param>
        /// <param name="sortOrder">The sort order.</param>
        /// <param name="flagsOption">The flags option.</param>
        /// <param name="flagsIdList">The flags Id list.</param>
        /// <returns></returns>
        public ICollection<ISearchResultContactSelectDto> Select(int searchId, int startRow, int endRow, bool bestMatch,
            int minRank, int searchResultTableNumber, int sortFieldId, int sortOrder, int flagsOption, String flagsIdList)
        {
            // Parameters are passed to the stored procedure by name, so each name here must match
            // a parameter of ip_SearchResultContact; the list order itself carries no meaning.
            // StartRow and EndRow bound the page of rows the procedure returns, and FlagsIdList is
            // passed as a single string rather than as a list.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("SearchId", searchId, ParameterDirection.Input),
                new DataParameter("StartRow", startRow, ParameterDirection.Input),
                new DataParameter("EndRow", endRow, ParameterDirection.Input),
                new DataParameter("BestMatch", bestMatch, ParameterDirection.Input),
                new DataParameter("MinRank", minRank, ParameterDirection.Input),
                new DataParameter("SearchResultTableNumber", searchResultTableNumber, ParameterDirection.Input),
                new DataParameter("SortFieldId", sortFieldId, ParameterDirection.Input),
                new DataParameter("SortOrder", sortOrder, ParameterDirection.Input),
                new DataParameter("FlagsOption", flagsOption, ParameterDirection.Input),
                new DataParameter("FlagsIdList", flagsIdList, ParameterDirection.Input),
                new DataParameter("UserId", Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            // The interface type is what callers get back, while the concrete
            // SearchResultContactSelectDto is the type Execute is asked to build for each row.
            // Whatever Execute returns is handed back unchanged, so an empty result or a null
            // comes straight through to the caller.
            return Execute<ISearchResultContactSelectDto, Ixledor.Dramevio.Searching.DataTransferObjects.SearchResultContactSelectDto>(
                "ip_SearchResultContact", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the specified search id.
        /// </summary>
        /// <param name="searchId">The search id.</param>
        /// <returns></returns>
        public ICollection<ISearchResultContactSelectDto> SelectBasic(int searchId)
        {
            // The basic select sends only the search id and the current user's id, so paging,
            // ranking, sorting and flag filtering are left entirely to
            // ip_SearchResultContactBasicSelect.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("SearchId", searchId, ParameterDirection.Input),
                new DataParameter("UserId", Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            // The same DTO type as in Select is filled here, so the basic procedure's columns have
            // to map onto SearchResultContactSelectDto as well.
            // The collection is returned as Execute produced it, with no further filtering in this
            // class.
            return Execute<ISearchResultContactSelectDto, Ixledor.Dramevio.Searching.DataTransferObjects.SearchResultContactSelectDto>(
                "ip_SearchResultContactBasicSelect", dataParameterList, CommandType.StoredProcedure);
        }
    }
}
