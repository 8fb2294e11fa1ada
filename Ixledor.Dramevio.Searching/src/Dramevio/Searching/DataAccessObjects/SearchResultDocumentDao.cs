using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.Searching.DataAccessObjects
{
    /// <summary>
    /// The search result document dao.
    /// </summary>
    public class SearchResultDocumentDao : BaseDataAccessObject, ISearchResultDocumentDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchResultDocumentDao"/> class.
        /// </summary>
        /// <param name="dataProxy">The data proxy.</param>
        public SearchResultDocumentDao(IDataProxy dataProxy)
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
        public ICollection<ISearchResultDocumentSelectDto> Select(int searchId, int startRow, int endRow, bool bestMatch, int minRank, int searchResultTableNumber)
        {
            // Unlike the contact, job and placement selects, no UserId is sent here, so any limit
            // on what the current user may see has to come from ip_SearchResultDocument itself.
            // The names must match that procedure's parameters.
            IList<IDataParameter> dataParameterList = new List<IDataParameter>
            {
                new DataParameter("SearchId", searchId, ParameterDirection.Input),
                new DataParameter("StartRow", startRow, ParameterDirection.Input),
                new DataParameter("EndRow", endRow, ParameterDirection.Input),
                new DataParameter("BestMatch", bestMatch, ParameterDirection.Input),
                new DataParameter("MinRank", minRank, ParameterDirection.Input),
                new DataParameter("SearchResultTableNumber", searchResultTableNumber, ParameterDirection.Input)
            };

            // Rows are built as SearchResultDocumentSelectDto and returned through the interface
            // type ISearchResultDocumentSelectDto.
            // The result of Execute is returned unchanged.
            return Execute<ISearchResultDocumentSelectDto, Ixledor.Dramevio.Searching.DataTransferObjects.SearchResultDocumentSelectDto>("ip_SearchResultDocument", dataParameterList, CommandType.StoredProcedure);
        }
    }
}
