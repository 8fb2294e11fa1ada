using System.Collections.Generic;
using System.Data;

namespace Ixledor.Common.Interfaces.DataAccessObjects
{
    /// <summary>
    /// Runs commands against a data source (SQL Server, the web API, a file) and maps the rows
    /// onto objects.
    /// </summary>
    public interface IDataProxy : IBaseDataProxy
    {
        IDbConnection Connection { get; }

        ICollection<TInterface> Execute<TInterface, TClass>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null, IDictionary<string, string> alternativeFieldMapping = null)
            where TInterface : class
            where TClass : class, TInterface, new();

        TInterface ExecuteFirst<TInterface, TClass>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null, IDictionary<string, string> alternativeFieldMapping = null)
            where TInterface : class
            where TClass : class, TInterface, new();

        T ExecuteScalar<T>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null);

        bool ExecuteNonQuery(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null);
    }
}
