/*
 * Declares a partial data access object for search record results, binding the interface result
 * type to its concrete class through the shared base.
 */
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Searching.DataTransferObjects;

namespace Ixledor.Dramevio.Searching.DataAccessObjects {

  public partial class SearchRunDao : BaseDataAccessObject<ISearchRecordResultDto, SearchRecordResultDto>, ISearchRunDao {

    /// <summary>
    /// Passes the proxy to the base constructor with null as its second argument and initializes
    /// nothing else.
    /// </summary>
    public SearchRunDao(IDataProxy dataProxy)
      : base(dataProxy, null) {
    }
  }
}
