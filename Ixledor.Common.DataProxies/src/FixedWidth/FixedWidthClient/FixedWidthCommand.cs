/*
 * Writes lines to a FixedWidthConnection's stream according to CommandText: Prepare empties the
 * target, PrepareWithHeader empties it and writes one line, and Insert appends one line. Each line
 * is the parameter values concatenated in the order they were added. Reads are handed to a
 * FixedWidthDataReader over the same command and connection. Every execute first runs
 * CheckCommand, so the connection must be set and not Closed, which means Open has to be called
 * before even Prepare.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Ixledor.Common.DataProxies.FixedWidth.FixedWidthClient
{
  public class FixedWidthCommand : IDbCommand
  {
    private FixedWidthConnection _connection;
    private DbParameterCollection _dbParameterCollection;

    protected DbConnection DbConnection { get; set; }
    public IDbConnection Connection
    {
      get { return this._connection; }
      // The cast throws InvalidCastException for any other IDbConnection type.
      set { this._connection = (FixedWidthConnection)value; }
    }

    protected DbParameterCollection DbParameterCollection
    {
      get { return this._dbParameterCollection; }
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

    public FixedWidthCommand(FixedWidthConnection connection)
    {
      this._connection = connection;
      this._dbParameterCollection = new FixedWidthParameterCollection();
    }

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
      return this.CreateDbParameter();
    }

    protected DbParameter CreateDbParameter()
    {
      return new FixedWidthParameter();
    }

    public IDataReader ExecuteReader()
    {
      return this.ExecuteDbDataReader(CommandBehavior.Default);
    }

    protected DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
    {
      this.CheckCommand();

      // behavior is ignored, and the reader parses nothing until it is first used.
      return new FixedWidthDataReader(this, this._connection);
    }

    private int InitializeFile()
    {
      this._connection.InitializeFile();

      // The connection reports failure only through its state, so Broken becomes 0 here and
      // anything else becomes 1.
      if (this._connection.State == ConnectionState.Broken)
      {
        return 0;
      }

      return 1;
    }

    private int InitializeFileWithHeader()
    {
      this._connection.InitializeFile();

      if (this._connection.State == ConnectionState.Broken)
      {
        return 0;
      }

      // Each Value is turned to text with ToString and joined with no separator, so column widths
      // come only from the values' own padding; a null Value throws NullReferenceException.
      var headerContent = this.Parameters
        .Cast<DbParameter>()
        .Select(parameter => parameter.Value.ToString())
        .ToList();

      string header = String.Join("", headerContent);
      this._connection.StreamWriter.WriteLine(header);
      this._connection.StreamWriter.Flush();

      return 1;
    }

    public int ExecuteNonQuery()
    {
      this.CheckCommand();

      // Any CommandText other than Insert, Prepare or PrepareWithHeader, compared
      // case-insensitively, returns 0 and leaves the stream untouched.
      if (!this.CommandText.Equals("Insert", StringComparison.InvariantCultureIgnoreCase))
      {
        if (this.CommandText.Equals("Prepare", StringComparison.InvariantCultureIgnoreCase))
        {
          return this.InitializeFile();
        }
        else if (this.CommandText.Equals("PrepareWithHeader", StringComparison.InvariantCultureIgnoreCase))
        {
          return this.InitializeFileWithHeader();
        }
        return 0;
      }

      var valueContent = this.Parameters
        .Cast<DbParameter>()
        .Select(parameter => parameter.Value.ToString())
        .ToList();

      string value = String.Join("", valueContent);
      // Reader and writer share one stream position, so it is moved to the end first; otherwise
      // the line would land wherever earlier reads left the position.
      this._connection.StreamWriter.BaseStream.Position = this._connection.StreamWriter.BaseStream.Length;
      this._connection.StreamWriter.WriteLine(value);
      this._connection.StreamWriter.Flush();

      return 1;
    }

    public IDataReader ExecuteReader(CommandBehavior behavior)
    {
      return this.ExecuteDbDataReader(behavior);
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
      if (this._connection == null)
      {
        throw new InvalidOperationException("Connection must be valid and open");
      }

      // Broken and Connecting pass this check, and a new connection starts Closed because that is
      // the enum's default value.
      if (_connection.State == ConnectionState.Closed)
      {
        throw new InvalidOperationException("Connection must be valid and open");
      }
    }
  }
}
