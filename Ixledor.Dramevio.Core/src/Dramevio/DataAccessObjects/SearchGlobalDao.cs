/*
 * Runs cross-table lookups through two stored procedures and maps each returned row to
 * SearchGlobalSelectDto. The full search sends its filter arguments, most of them optional with
 * defaults, together with the current user's id from the static user proxy. The basic search sends
 * only a table id and a list of record ids. Unlike the search DAO, this class derives from the
 * non-generic base class and defines only select methods.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class SearchGlobalDao : BaseDataAccessObject, ISearchGlobalDao
    {
        public SearchGlobalDao(IDataProxy dataProxy = null) : base(dataProxy)
        {
        }

        /// <summary>
        /// Only tableIds is required; the other filters default to null, false or 0. The parameters
        /// listed below are forwarded as given, with maxRows defaulting to 10 and minRank to 0, so
        /// a call with only tableIds sends MaxRows 10 and MinRank 0.
        /// </summary>
        public ICollection<ISearchGlobalSelectDto> Select(string tableIds, int? id = null, string name = null, string emailAddress = null, string domain = null, string telephone = null, string telephoneStart = null, string reference = null, int maxRows = 10, int? createdUserId = null, int minRank = 0, bool includeInactiveRecords = false, bool excludeCustomer = false, bool excludeSuppliers = false, bool excludeUmbrella = false, bool excludeAgencies = false, bool excludeCompetitors = false)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableIds", tableIds, ParameterDirection.Input),
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("Name", name, ParameterDirection.Input),
                new DataParameter("EmailAddress", emailAddress, ParameterDirection.Input),
                new DataParameter("Telephone", telephone, ParameterDirection.Input),
                new DataParameter("TelephoneStart", telephoneStart, ParameterDirection.Input),
                new DataParameter("Reference", reference, ParameterDirection.Input),
                new DataParameter("MaxRows", maxRows, ParameterDirection.Input),
                new DataParameter("CreatedUserId", createdUserId, ParameterDirection.Input),
                new DataParameter("MinRank", minRank, ParameterDirection.Input),
                new DataParameter("IncludeInactiveRecords", includeInactiveRecords, ParameterDirection.Input),
                new DataParameter("UserId", StaticUserProxy.UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("ExcludeCustomer", excludeCustomer, ParameterDirection.Input),
                new DataParameter("ExcludeSuppliers", excludeSuppliers, ParameterDirection.Input),
                new DataParameter("ExcludeUmbrella", excludeUmbrella, ParameterDirection.Input),
                new DataParameter("ExcludeAgencies", excludeAgencies, ParameterDirection.Input),
                new DataParameter("ExcludeCompetitors", excludeCompetitors, ParameterDirection.Input)
            };

            return this.Execute<ISearchGlobalSelectDto, SearchGlobalSelectDto>("ip_SearchGlobal", parameters);
        }

        /// <summary>
        /// recordIdList is passed as one string, so any splitting of the ids happens in the
        /// procedure, not here.
        /// </summary>
        public ICollection<ISearchGlobalSelectDto> SelectBasic(int tableId, string recordIdList)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("TableId", tableId, ParameterDirection.Input),
                new DataParameter("RecordIdList", recordIdList, ParameterDirection.Input)
            };

            return this.Execute<ISearchGlobalSelectDto, SearchGlobalSelectDto>("ip_SearchGlobalBasicSelect", parameters);
        }
    }
}
