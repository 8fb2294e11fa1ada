using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;

namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
    /// <summary>
    /// The search result placement dao.
    /// </summary>
    public class SearchResultPlacementDao : BaseDataAccessObject, ISearchResultPlacementDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchResultPlacementDao"/> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        public SearchResultPlacementDao(IDataProxy dataProxy)
            : base(dataProxy)
        {
        }

        /// <summary>Selects the specified search results.</summary>
        /// <param name="searchId">The search id.</param>
        /// <param name="startRow">The start row.</param>
        /// <param name="endRow">The end row.</param>
        /// <param name="bestMatch">if set to <c>true</c> [best match].</param>
        /// <param name="minRank">The min rank.</param>
        /// <param name="searchResultTableNumber"> The search result table number.</param>
        /// <param name="sortFieldId">The sort field id.</param>
        /// <param name="sortOrder">The sort Order.</param>
        /// <param name="flagsOption">The flags option.</param>
        /// <param name="flagsIdList">The flags id list.</param>
        /// <param name="currencyId">The currency Id.</param>
        /// <returns> collection of search result placement selections.</returns>
        public ICollection<ISearchResultPlacementSelectDto> Select(int searchId, int startRow, int endRow, bool bestMatch,
            int minRank, int searchResultTableNumber, int sortFieldId, int sortOrder, int flagsOption, String flagsIdList, Int32? currencyId = null)
        {
            // This list mirrors the job select one for one, ending with CurrencyId and UserId. The
            // names must match ip_SearchResultPlacement, and a null currencyId, which is also the
            // default, is sent as is. The current user must already be set before this runs,
            // because UserId is read from the static proxy.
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

            // Each row is built as SearchResultPlacementSelectDto and exposed through
            // ISearchResultPlacementSelectDto.
            // The collection is returned as Execute produced it, with no further filtering in this
            // class.
            return Execute<ISearchResultPlacementSelectDto, Ixledor.Dramevio.Searching.DataTransferObjects.SearchResultPlacementSelectDto>(
                "ip_SearchResultPlacement", dataParameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Selects the specified search id.
        /// </summary>
        /// <param name="searchId">The search id.</param>
        /// <returns></returns>
        public ICollection<ISearchResultPlacementSelectDto> SelectBasic(int searchId)
        {
            // Only the search id and the current user's id are sent, so
            // ip_SearchResultPlacementBasicSelect decides the order and the size of the result on
            // its own.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("SearchId", searchId, ParameterDirection.Input),
                new DataParameter("UserId", Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input)
            };

            // The same DTO type as in Select is filled here, so the basic procedure's columns have
            // to map onto SearchResultPlacementSelectDto as well.
            // The result of Execute is returned unchanged.
            return Execute<ISearchResultPlacementSelectDto, Ixledor.Dramevio.Searching.DataTransferObjects.SearchResultPlacementSelectDto>(
                "ip_SearchResultPlacementBasicSelect", dataParameterList, CommandType.StoredProcedure);
        }
    }
}
