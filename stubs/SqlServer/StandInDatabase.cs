// Stand-in for SQL Server (not the real server, which does not run on this machine): one in-memory
// database. A procedure ip_<Entity><Verb> works on the table <Entity>: Insert adds a row from its
// parameters and gives back the new Id as its single row, Update changes the row with that Id,
// Delete removes it, Select returns the rows whose columns equal each non-null parameter that names
// a column. An Update of an entity that is no table but starts with one, with no Id but that table's
// <Table>Id, changes that table's row (ip_DocumentDocumentFileIdUpdate(DocumentId, DocumentFileId)).
// Any other command returns the rows a caller put in Results for it, or none. Every command is
// recorded in Calls with its parameters.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServer.StandIn
{
    public class StandInDatabase
    {
        private static readonly ConcurrentDictionary<string, StandInDatabase> Databases = new ConcurrentDictionary<string, StandInDatabase>(StringComparer.OrdinalIgnoreCase);
        private static readonly Regex TableProcedure = new Regex(@"^(?:\[?dbo\]?\.)?\[?ip_(\w+?)(Insert|Update|Delete|Select)\]?$", RegexOptions.IgnoreCase);

        public DataSet Tables { get; } = new DataSet();

        /// <summary>
        /// Rows that a command other than ip_<Entity><Verb> returns, by its text.
        /// </summary>
        public IDictionary<string, DataTable> Results { get; } = new ConcurrentDictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);

        public IList<StandInCall> Calls { get; } = new List<StandInCall>();

        /// <summary>
        /// The database of that name, created empty on first use.
        /// </summary>
        public static StandInDatabase Named(string name) => Databases.GetOrAdd(name ?? "", _ => new StandInDatabase());

        internal DataTable Run(IDbCommand command, out int affected)
        {
            var parameters = command.Parameters.Cast<IDataParameter>().ToDictionary(p => p.ParameterName.TrimStart('@'), p => p.Value is DBNull ? null : p.Value, StringComparer.OrdinalIgnoreCase);
            lock (Tables)
            {
                Calls.Add(new StandInCall(command.CommandText, command.CommandType, parameters));

                var procedure = command.CommandType == CommandType.StoredProcedure ? TableProcedure.Match(command.CommandText) : Match.Empty;
                if (!procedure.Success)
                {
                    var rows = Results.TryGetValue(command.CommandText, out var result) ? result.Copy() : new DataTable();
                    affected = rows.Rows.Count;
                    return rows;
                }

                var entity = procedure.Groups[1].Value;
                var verb = procedure.Groups[2].Value.ToLowerInvariant();
                var owner = Tables.Tables.Cast<DataTable>().FirstOrDefault(t => verb == "update" && !Tables.Tables.Contains(entity) && !parameters.ContainsKey("Id")
                    && entity.StartsWith(t.TableName, StringComparison.OrdinalIgnoreCase) && parameters.ContainsKey(t.TableName + "Id"));
                if (owner != null)
                {
                    parameters = parameters.ToDictionary(p => p.Key == owner.TableName + "Id" ? "Id" : p.Key, p => p.Value, StringComparer.OrdinalIgnoreCase);
                    entity = owner.TableName;
                }
                var table = Table(entity);
                if (verb == "select")
                {
                    var selected = table.Clone();
                    foreach (var row in table.Rows.Cast<DataRow>().Where(r => parameters.All(p => p.Value == null || !table.Columns.Contains(p.Key) || Equals(r[p.Key], Stored(p.Value, table.Columns[p.Key].DataType)))))
                        selected.ImportRow(row);
                    affected = -1;
                    return selected;
                }

                if (verb == "insert")
                {
                    var row = table.NewRow();
                    Fill(row, parameters);
                    table.Rows.Add(row);
                    affected = 1;
                    var id = new DataTable();
                    id.Columns.Add("Id", typeof(int));
                    id.Rows.Add(row["Id"]);
                    return id;
                }

                var matching = table.Rows.Cast<DataRow>().Where(r => parameters.TryGetValue("Id", out var id) && Equals(r["Id"], Stored(id, typeof(int)))).ToList();
                foreach (var row in matching)
                {
                    if (verb == "update")
                        Fill(row, parameters);
                    else
                        table.Rows.Remove(row);
                }
                affected = matching.Count;
                return new DataTable();
            }
        }

        private DataTable Table(string name)
        {
            if (Tables.Tables.Contains(name))
                return Tables.Tables[name];

            var table = Tables.Tables.Add(name);
            var id = table.Columns.Add("Id", typeof(int));
            id.AutoIncrement = true;
            id.AutoIncrementSeed = 1;
            return table;
        }

        /// <summary>
        /// Sets each parameter but the Id onto the column of its name, adding the column on first use.
        /// </summary>
        private static void Fill(DataRow row, IDictionary<string, object> parameters)
        {
            foreach (var parameter in parameters.Where(p => !p.Key.Equals("Id", StringComparison.OrdinalIgnoreCase)))
            {
                if (!row.Table.Columns.Contains(parameter.Key))
                    row.Table.Columns.Add(parameter.Key, parameter.Value == null ? typeof(object) : Stored(parameter.Value, typeof(object)).GetType());
                row[parameter.Key] = Stored(parameter.Value, row.Table.Columns[parameter.Key].DataType);
            }
        }

        /// <summary>
        /// The value as a column of that type holds it; an enum is stored as its number, as SQL Server
        /// receives it.
        /// </summary>
        private static object Stored(object value, Type columnType)
        {
            if (value == null)
                return DBNull.Value;
            if (value is Enum)
                value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);
            return columnType == typeof(object) ? value : Convert.ChangeType(value, columnType, CultureInfo.InvariantCulture);
        }
    }
}
