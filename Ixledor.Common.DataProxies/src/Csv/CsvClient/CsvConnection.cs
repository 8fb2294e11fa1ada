/*
 * Holds one CSV target, either a MemoryStream from the caller or a file path, and once it is
 * opened exposes a StreamReader and a StreamWriter over one shared stream. Open attaches both to
 * the existing stream or file. InitializeFile, used by the Prepare commands, empties the target
 * and reopens it. Close(false) ends a session: a MemoryStream is flushed, rewound to 0 and kept,
 * while a file stream is disposed. The parameterless Close passes true and returns without
 * touching the stream. State starts as Closed and moves through Connecting to Open, or to Broken
 * when opening throws.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.DataProxies.Csv.CsvClient
{
	public class CsvConnection : IDbConnection
	{
		private ConnectionState _state;
		/// <summary>
		/// The constructor's MemoryStream, or the file stream opened by Open or InitializeFile;
		/// null while a file connection is closed.
		/// </summary>
		private Stream _stream;

		#region Implementation of IDbConnection

		public string ConnectionString { get; set; }

		public int ConnectionTimeout { get; private set; }

		public string Database
		{
			// The file path serves as both database and data source name; on a MemoryStream
			// connection it stays unset unless ChangeDatabase sets it.
			get { return ConnectionString; }
		}

		public string DataSource
		{
			get { return ConnectionString; }
		}

		public Encoding Encoding { get; private set; }

		public string ServerVersion 
		{
			get { return string.Empty; }
		}

		public ConnectionState State
		{
			get
			{
				return _state;
			}
		}

		public StreamReader StreamReader { get; private set; }

		public StreamWriter StreamWriter { get; private set; }

		/// <summary>
		/// The single-argument constructors default to ASCII encoding.
		/// </summary>
		public CsvConnection(MemoryStream memoryStream) : this(memoryStream, Encoding.ASCII)
		{}

		public CsvConnection(string fileName) : this(fileName, Encoding.ASCII)
		{}

		public CsvConnection(MemoryStream memoryStream, Encoding encoding)
		{
			_stream = memoryStream;
			Encoding = encoding;
		}

		public CsvConnection(string fileName, Encoding encoding)
		{
			ConnectionString = fileName;
			Encoding = encoding;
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
			Close(true);
		}

		public void Close(bool ignoreCloseRequests)
		{
			if (ignoreCloseRequests || _stream == null)
				return;

			if (_stream is MemoryStream)
			{
				_stream.Flush();
				// Rewinding lets the next reader start again at the first line of the kept buffer.
				_stream.Position = 0;
			}
			else
			{
				_stream.Close();
				_stream.Dispose();
				_stream = null;
			}

			StreamReader = null;
			StreamWriter = null;
			_state = ConnectionState.Closed;
		}

		public void ChangeDatabase(string databaseName)
		{
			if(!string.IsNullOrEmpty(databaseName))
				ConnectionString = databaseName;

			// A null or empty name keeps the current path but still closes the stream.
			Close(false);
		}

		public IDbCommand CreateCommand()
		{
			return new CsvCommand(this) {Connection = this};
		}

		public void Open()
		{
			_state = ConnectionState.Connecting;
			try
			{
				// The MemoryStream case is checked first, so ConnectionString is ignored for it.
				if (_stream is MemoryStream)
				{
					StreamReader = new StreamReader(_stream, Encoding);
				  StreamWriter = new StreamWriter(_stream, Encoding);
					_state = ConnectionState.Open;
				}
				else if (File.Exists(ConnectionString))
				{
					// FileShare.Read lets other processes read the file while this connection
					// holds write access.
					_stream = File.Open(ConnectionString, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
					StreamReader = new StreamReader(_stream, Encoding);
				  StreamWriter = new StreamWriter(_stream, Encoding);
					_state = ConnectionState.Open;
				}
				else
				{
					// A missing file leaves State at Connecting, with no stream, reader or writer.
					_stream = null;
					StreamReader = null;
				  StreamWriter = null;
				}
			}
			catch (Exception e)
			{
				Log.Exception(e);
				// This disposes the stream even when it is the caller's MemoryStream.
				_stream?.Dispose();
				_stream = null;
				StreamReader = null;
				StreamWriter = null;
				_state = ConnectionState.Broken;
				throw;
			}
		}
		#endregion
		protected DbCommand CreateDbCommand()
		{
			throw new NotImplementedException();
		}

		#region Implementation of IDisposable

		public void Dispose()
		{
			// Close(false) only rewinds a MemoryStream and does not dispose it, so disposing it is
			// left to whoever created it.
			Close(false);
			_stream = null;
		}

		#endregion

		internal void InitializeFile()
		{
			// Tests the Open flag bit of State; an open session is closed first so its file handle
			// is released before FileMode.Create reopens the same path.
			if ((_state & ConnectionState.Open) == ConnectionState.Open)
				Close(false);

			_state = ConnectionState.Connecting;
			try
			{
				if (!(_stream is MemoryStream))
					_stream = File.Open(ConnectionString, FileMode.Create);
				else
					_stream.SetLength(0);

			  StreamReader = new StreamReader(_stream, Encoding);
				StreamWriter = new StreamWriter(_stream, Encoding);
				_state = ConnectionState.Open;
			}
			catch (Exception e)
			{
				Log.Exception(e);
				if (!(_stream is MemoryStream))
					_stream = null;
				StreamReader = null;
				StreamWriter = null;
				_state = ConnectionState.Broken;
				throw;
			}
		}
	}
}
