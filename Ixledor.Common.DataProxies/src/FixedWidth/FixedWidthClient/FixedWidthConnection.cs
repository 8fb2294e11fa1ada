/*
 * Wraps either a file path or a MemoryStream as an IDbConnection for fixed-width text. Open builds
 * a StreamReader and StreamWriter over one shared stream, and InitializeFile recreates the target
 * empty for writing. Both log exceptions instead of throwing, so State is how callers learn
 * whether either worked. Close() ignores the request; only Close(false), reached through
 * ChangeDatabase, Dispose and InitializeFile, releases anything, and a MemoryStream is only
 * rewound, never disposed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.DataProxies.FixedWidth.FixedWidthClient
{
  public class FixedWidthConnection : IDbConnection, IDisposable
  {
    private ConnectionState _state;
    /// <summary>
    /// Null for a path connection until Open or InitializeFile opens the file.
    /// </summary>
    private Stream _stream;

    public string ConnectionString { get; set; }

    public int ConnectionTimeout { get; private set; }

    /// <summary>
    /// For a path connection this is the file path, which FixedWidthDataReader and FixedWidthProxy
    /// use to parse the file and derive the table name; for a MemoryStream connection it is null
    /// unless ConnectionString is set.
    /// </summary>
    public string Database { get { return this.ConnectionString; } }

    public string DataSource { get { return this.ConnectionString; } }

    public Encoding Encoding { get; private set; }

    /// <summary>
    /// The Fixed-Width is file based
    /// </summary>
    public string ServerVersion { get { return string.Empty; } }

    public ConnectionState State
    {
      get
      {
        return this._state;
      }
    }

    public StreamReader StreamReader { get; private set; }

    public StreamWriter StreamWriter { get; private set; }

    /// <summary>
    /// Without an encoding argument ASCII is used.
    /// </summary>
    public FixedWidthConnection(MemoryStream memoryStream)
    : this(memoryStream, Encoding.ASCII)
    {
    }

    public FixedWidthConnection(string fileName)
    : this(fileName, Encoding.ASCII)
    {
    }

    public FixedWidthConnection(MemoryStream memoryStream, Encoding encoding)
    {
      this._stream = memoryStream;
      this.Encoding = encoding;
    }

    public FixedWidthConnection(string fileName, Encoding encoding)
    {
      this.ConnectionString = fileName;
      this.Encoding = encoding;
    }

    protected DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
    {
      throw new NotImplementedException();
    }

    public IDbTransaction BeginTransaction()
    {
      throw new NotImplementedException();
    }

    public IDbTransaction BeginTransaction(IsolationLevel il)
    {
      throw new NotImplementedException();
    }

    public void Close()
    {
      // Passing true makes this a no-op, so callers going through IDbConnection.Close keep the
      // stream and readers open.
      this.Close(true);
    }

    public void Close(bool ignoreCloseRequests)
    {
      if (ignoreCloseRequests)
      {
        return;
      }

      if (this._stream == null)
      {
        return;
      }

      // A MemoryStream is kept and rewound to 0, so a later Open reads it from the start; a file
      // stream is closed and released.
      if (this._stream is MemoryStream)
      {
        _stream.Flush();
        _stream.Position = 0;
      }
      else
      {
        this._stream.Close();
        this._stream.Dispose();
        this._stream = null;
      }

      // Reader and writer are dropped without Dispose, which would close the shared stream.
      this.StreamReader = null;
      this.StreamWriter = null;

      this._state = ConnectionState.Closed;
    }

    public void ChangeDatabase(string databaseName)
    {
      // An empty name keeps the current path, but the connection is still closed.
      if (!string.IsNullOrEmpty(databaseName))
      {
        this.ConnectionString = databaseName;
      }

      this.Close(false);
    }

    public IDbCommand CreateCommand()
    {
      FixedWidthCommand command = new FixedWidthCommand(this);
      command.Connection = this;

      return command;
    }

    public void Open()
    {
      this._state = ConnectionState.Connecting;
      try
      {
        if (this._stream is MemoryStream)
        {
          this.StreamReader = new StreamReader(this._stream, this.Encoding);
          this.StreamWriter = new StreamWriter(this._stream, this.Encoding);
          this._state = ConnectionState.Open;
        }
        else if (File.Exists(this.ConnectionString))
        {
          // FileShare.Read lets others read the file but not write it while it is open.
          this._stream = File.Open(this.ConnectionString, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
          this.StreamReader = new StreamReader(this._stream, this.Encoding);
          this.StreamWriter = new StreamWriter(this._stream, this.Encoding);
          this._state = ConnectionState.Open;
        }
        else
        {
          // A missing file is not an error: state stays Connecting, which FixedWidthCommand's
          // check accepts, so a Prepare can still create the file.
          this._stream = null;
          this.StreamReader = null;
          this.StreamWriter = null;
        }
      }
      catch (Exception ex)
      {
        Log.Exception(ex);
        // Only a file stream is disposed; a MemoryStream passed to the constructor is kept.
        if (!(this._stream is MemoryStream))
        {
          if (this._stream != null)
          {
            this._stream.Dispose();
          }
          this._stream = null;
        }
        this.StreamReader = null;
        this.StreamWriter = null;
        this._state = ConnectionState.Broken;
      }
    }

    protected DbCommand CreateDbCommand()
    {
      throw new NotImplementedException();
    }

    public void Dispose()
    {
      // For a MemoryStream this only flushes and rewinds before the reference is dropped.
      this.Close(false);
      this._stream = null;
    }

    internal void InitializeFile()
    {
      // ConnectionState is a flags enum and this tests the Open bit. Closing first releases the
      // handle opened with FileShare.Read, so File.Open below is not refused.
      if ((this._state & ConnectionState.Open) == ConnectionState.Open)
      {
        this.Close(false);
      }

      this._state = ConnectionState.Connecting;
      try
      {
        if (!(this._stream is MemoryStream))
        {
          // FileMode.Create truncates an existing file. A MemoryStream is reused and emptied.
          this._stream = File.Open(this.ConnectionString, FileMode.Create);
        }
        else
        {
          this._stream.SetLength(0);
        }
        this.StreamReader = new StreamReader(this._stream, this.Encoding);
        this.StreamWriter = new StreamWriter(this._stream, this.Encoding);
        this._state = ConnectionState.Open;
      }
      catch (Exception ex)
      {
        Log.Exception(ex);
        if (!(this._stream is MemoryStream))
        {
          this._stream = null;
        }
        this.StreamReader = null;
        this.StreamWriter = null;
        this._state = ConnectionState.Broken;
      }
    }
  }
}
