using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
    /// <summary>
    /// The search result job dao.
    /// </summary>
    public class SearchResultJobDao : BaseDataAccessObject, ISearchResultJobDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchResultJobDao"/> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        public SearchResultJobDao(IDataProxy dataProxy)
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
        /// <param name="currencyId">The currency Id.</param>
        /// <returns> collection of search result job selections.</returns>
        public ICollection<ISearchResultJobSelectDto> Select(int searchId, int startRow, int endRow, bool bestMatch,
            int minRank, int searchResultTableNumber, int sortFieldId, int sortOrder, int flagsOption, String flagsIdList, Int32? currencyId = null)
        {
            // The names must match the parameters of ip_SearchResultJob. CurrencyId defaults to
            // null when the caller leaves it out, and that null is passed through as is. UserId is
            // read from the static user proxy at call time, so a current user must already be set
            // before this runs.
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
                new DataParameter("CurrencyId", currencyId, ParameterDirection.Input),
                new DataParameter("UserId", Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            // Each row is built as SearchResultJobSelectDto and exposed through
            // ISearchResultJobSelectDto.
            // The collection is returned as Execute produced it, with no further filtering in this
            // class.
            return Execute<ISearchResultJobSelectDto, Ixledor.Dramevio.Searching.DataTransferObjects.SearchResultJobSelectDto>(
                "ip_SearchResultJob", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the specified search id.
        /// </summary>
        /// <param name="searchId">The search id.</param>
        /// <returns></returns>
        public ICollection<ISearchResultJobSelectDto> SelectBasic(int searchId)
        {
            // Only the search id and the current user's id are sent, with no paging, sort, flag or
            // currency arguments, so the result follows whatever ip_SearchResultJobBasicSelect
            // does by default.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("SearchId", searchId, ParameterDirection.Input),
                new DataParameter("UserId", Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            // The same DTO type as in Select is filled here, so the basic procedure's columns have
            // to map onto SearchResultJobSelectDto as well.
            // The result of Execute is returned unchanged.
            return Execute<ISearchResultJobSelectDto, Ixledor.Dramevio.Searching.DataTransferObjects.SearchResultJobSelectDto>(
                "ip_SearchResultJobBasicSelect", dataParameterList, CommandType.StoredProcedure);
        }
    }
}
