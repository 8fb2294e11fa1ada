/*
 * Runs a small set of keyword commands against a CsvConnection; for writes the CommandText is a
 * keyword, not SQL. ExecuteNonQuery matches Insert, Prepare and PrepareWithHeader without regard
 * to case. Prepare empties or recreates the target through the connection. PrepareWithHeader does
 * the same and then writes the parameter names as the header. Insert appends one line of parameter
 * values. Header and rows both come from the parameter collection in the order parameters were
 * added, so that order must stay the same across these commands. Every execute path first needs a
 * connection whose State is not Closed.
 */
using Ixledor.Common.Lib.Extensions;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;

namespace Ixledor.Common.DataProxies.Csv.CsvClient
{
	public class CsvCommand : IDbCommand
	{
		private CsvConnection _connection;
		private readonly DbParameterCollection _dbParameterCollection;

		protected DbConnection DbConnection { get; set; }

		public IDbConnection Connection
		{
			get { return _connection; }
			// The setter casts, so assigning any connection that is not a CsvConnection throws
			// InvalidCastException.
			set { _connection = (CsvConnection)value; }
		}

		protected DbParameterCollection DbParameterCollection
		{
			get { return _dbParameterCollection; }
		}

		protected DbTransaction DbTransaction { get; set; }

		public bool DesignTimeVisible { get; set; }

		public IDbTransaction Transaction { get; set; }

		public string CommandText { get; set; }

		public int CommandTimeout { get; set; }

		public CommandType CommandType { get; set; }

		public IDataParameterCollection Parameters
		{
			get { return _dbParameterCollection; }
		}

		public UpdateRowSource UpdatedRowSource { get; set; }

		public CsvCommand(CsvConnection connection)
		{
			_connection = connection;
			// Each command owns its parameter collection, and the order in which parameters are
			// added fixes the CSV column order.
			_dbParameterCollection = new CsvParameterCollection();
		}
		#region Implementation of IDbCommand

		public void Prepare()
		{
			throw new NotImplementedException();
		}

		public void Cancel()
		{
			throw new NotImplementedException();
		}

		public IDbDataParameter CreateParameter()
		{
			return CreateDbParameter();
		}

		protected DbParameter CreateDbParameter()
		{
			return new CsvParameter();
		}

		public IDataReader ExecuteReader()
		{
			return ExecuteDbDataReader();
		}

		protected DbDataReader ExecuteDbDataReader(CommandBehavior behavior = CommandBehavior.Default)
		{
			CheckCommand();
			// The reader gets this command, whose CommandText it searches for column aliases, and
			// the connection, whose path it opens.
			return new CsvDataReader(this, _connection);
		}

		private int InitializeFile()
		{
			_connection.InitializeFile();

			if (_connection.State == ConnectionState.Broken)
				return 0;

      return 1;
		}

		private int InitializeFileWithHeader()
		{
			_connection.InitializeFile();

			if (_connection.State == ConnectionState.Broken)
				return 0;

			// Header names are the parameter names in collection order, joined with commas and
			// written without quoting.
			var headerFields = Parameters.Cast<DbParameter>().Select(parameter => parameter.ParameterName).ToList();
		  var header = string.Join(",", headerFields);
			_connection.StreamWriter.WriteLine(header);
			_connection.StreamWriter.Flush();

      return 1;
		}

		public int ExecuteNonQuery()
		{
			CheckCommand();
			if (CommandText.Equals("Insert", StringComparison.InvariantCultureIgnoreCase))
			{
				var valueFields = Parameters.Cast<DbParameter>().Select(parameter => PrepareValue(parameter.Value)).ToList();
				var line = string.Join(",", valueFields);
				// The writer shares its stream with the connection's reader, so the position is
				// moved to the end first; otherwise a line written after a read could overwrite
				// existing data.
				_connection.StreamWriter.BaseStream.Position = _connection.StreamWriter.BaseStream.Length;
				_connection.StreamWriter.WriteLine(line);
				// Flushing after every line keeps the stream length current for the next Insert's
				// seek to the end.
				_connection.StreamWriter.Flush();

				return 1;
			}

			if (CommandText.Equals("Prepare", StringComparison.InvariantCultureIgnoreCase))
				return InitializeFile();

			if (CommandText.Equals("PrepareWithHeader", StringComparison.InvariantCultureIgnoreCase))
				return InitializeFileWithHeader();

			// Any other command text writes nothing and reports 0.
			return 0;
		}

		public IDataReader ExecuteReader(CommandBehavior behavior)
		{
			return ExecuteDbDataReader(behavior);
		}

		public object ExecuteScalar()
		{
			throw new NotImplementedException();
		}

		public void Dispose()
		{
		}

		private void CheckCommand()
		{
			if (_connection == null)
				throw new InvalidOperationException("Connection must be valid and open");

			// Only Closed is rejected here; Connecting and Broken states pass this check.
			if (_connection.State == ConnectionState.Closed)
				throw new InvalidOperationException("Connection must be valid and open");
		}

		/// <summary>
		/// Null and SQL null values become empty fields. A DateTime uses a fixed format so it
		/// parses again the same way. Only strings and values whose text holds a comma are quoted,
		/// with inner quotes doubled, for example a"b becomes "a""b".
		/// </summary>
		private string PrepareValue(object value)
		{
			if (value == null)
				return string.Empty;
			var nullableValue = value as INullable;
			if (nullableValue != null && nullableValue.IsNull)
				return string.Empty;

			if (value is DateTime)
			  return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");

			var returnValue = new StringBuilder();
			var stringValue = value.ToString();
			if (stringValue.Contains('"'))
				returnValue.Append(stringValue.Replace("\"", "\"\""));
			else
				returnValue.Append(stringValue);

			// Example: the int 12 stays 12, the string ab becomes "ab", and a decimal that formats
			// as 1,5 in a culture with a comma decimal separator becomes "1,5".
			var haveQuotes = value is string || stringValue.Contains(',');
			if(haveQuotes)
				return returnValue.ToString().DoubleQuoted();

		  return returnValue.ToString();
		}

		#endregion
	}
}
