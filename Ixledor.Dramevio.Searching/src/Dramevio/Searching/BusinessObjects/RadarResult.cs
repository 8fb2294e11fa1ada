#region Using Directives

using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

#endregion

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    /// <summary>
    /// Outcome of a search run: rows inserted and run time in milliseconds, for example RunTime 250
    /// means a quarter of a second.
    /// </summary>
    public class RadarResult : CommonBusinessObject, IRadarResult
    {
        #region public properties

        /// <summary>
        /// The number of search results
        /// </summary>
        public int Inserted { get; set; }

        /// <summary>
        /// The response time in milliseconds 
        /// </summary>
        public int RunTime { get; set; }

        #endregion
    }
}
