using System.Data;

namespace Ixledor.Common.Interfaces.DataAccessObjects
{
    public interface IConnectionPool
    {
        /// <summary>
        /// A connection for the next command, not yet open.
        /// </summary>
        IDbConnection NextConnection { get; }
    }
}
