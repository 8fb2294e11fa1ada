using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
    /// <summary>
    /// The search result person dao.
    /// </summary>
    public class SearchResultPersonDao : BaseDataAccessObject, ISearchResultPersonDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchResultPersonDao"/> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        public SearchResultPersonDao(IDataProxy dataProxy)
            : base(dataProxy)
        {
        }

        /// <summary>
        /// Selects the specified search id.
        /// </summary>
        /// <param name="searchId">The search id.</param>
        /// <param name="startRow">The start row.</param>
        /// <param name="endRow">The end row.</param>
        /// <param name="bestMatch">if set to <c>true</c> [best match].</param>
        /// <param name="minRank">The min rank.</param>
        /// <param name="searchResultTableNumber">The search result table number.</param>
        /// <returns></returns>
        public ICollection<ISearchResultPersonSelectDto> Select(int searchId, int startRow, int endRow, bool bestMatch, int minRank, int searchResultTableNumber)
        {
            // As with the document select, no UserId is sent, so ip_SearchResultPerson receives no
            // user to limit results by. The parameter names must match that procedure.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("SearchId", searchId, ParameterDirection.Input),
                new DataParameter("StartRow", startRow, ParameterDirection.Input),
                new DataParameter("EndRow", endRow, ParameterDirection.Input),
                new DataParameter("BestMatch", bestMatch, ParameterDirection.Input),
                new DataParameter("MinRank", minRank, ParameterDirection.Input),
                new DataParameter("SearchResultTableNumber", searchResultTableNumber, ParameterDirection.Input)
            };

            // Rows are built as SearchResultPersonSelectDto and returned through
            // ISearchResultPersonSelectDto.
            // The result of Execute is returned unchanged.
            return Execute<ISearchResultPersonSelectDto, Ixledor.Dramevio.Searching.DataTransferObjects.SearchResultPersonSelectDto>("ip_SearchResultPerson", dataParameterList, CommandType.StoredProcedure);
        }
    }
}
