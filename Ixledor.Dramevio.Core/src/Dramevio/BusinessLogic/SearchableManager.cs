using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Base manager class for dealing with business objects that implement ISearchable
    /// </summary>
    public class SearchableManager : ISearchableManager
    {
        /// <summary>
        /// Search metadata - deals with potentially different fields mapped to different tables
        /// </summary>
        public ISearchResult SearchResult { get; private set; }
    }
}
