/*
 * Reads rows from the CSV file at the connection's path through a TextFieldParser of its own,
 * apart from the connection's StreamReader, and returns each field as a raw string. The first line
 * is the header. When the command text holds FROM [file name], the select list before it renames
 * the columns; otherwise header names map straight to their positions. Read takes one parsed line
 * per call and counts rows in _position, and GetValue requires that count to have moved past -1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using Microsoft.VisualBasic.FileIO;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.DataProxies.Csv.CsvClient
{
	/// <summary>
	/// A forward-only reader over the CSV file. Fields and the column map are built lazily on the
	/// first Read, FieldCount or GetOrdinal.
	/// </summary>
	public class CsvDataReader : DbDataReader
	{
		private TextFieldParser _parser;
		/// <summary>
		/// -1 until the first successful Read; after that, the zero-based index of the current data
		/// row.
		/// </summary>
		private int _position;
		private string[] _row;
		private string[] _fields;
		/// <summary>
		/// Maps column names, or the aliases from the command text, to field positions.
		/// </summary>
		private IDictionary<string, int> _fieldsDictionary = new Dictionary<string, int>();
	  private CsvCommand _command;
		private CsvConnection _connection;

		#region Overrides of DbDataReader

		public CsvDataReader()
		{}

		public CsvDataReader(CsvCommand command, CsvConnection connection)
		{
		  _command = command;
			_connection = connection;
			_position = -1;
		}

		public override void Close()
		{
			_connection = null;
		  _command = null;
      _position = -1;
		  _row = null;
		  _fields = null;
		  _fieldsDictionary.Clear();
		  _parser?.Close();
		  _parser = null;
		}

		public override int FieldCount
		{
			get
			{
				CheckState();
				if (_parser == null)
					InitReading();

				// FieldCount is the number of non-blank header names, not the length of the
				// current row.
				return _fields.Length;
			}
		}

		public override bool HasRows
		{
			get { throw new NotImplementedException(); }
		}

		public override bool IsClosed
		{
			get
			{
				// A reader with no connection reports itself as not closed.
				if (_connection == null)
					return false;

				return _connection.State == ConnectionState.Closed;
			}
		}

		public override int RecordsAffected
		{
			get { throw new NotImplementedException(); }
		}

		public override object this[int ordinal]
		{
			get { throw new NotImplementedException(); }
		}

		public override object this[string name]
		{
			get { throw new NotImplementedException(); }
		}

		public override int Depth
		{
			get
			{
				CheckState();
				return 0;
			}
		}

		public override DataTable GetSchemaTable()
		{
			throw new NotImplementedException();
		}

		public override bool NextResult()
		{
			throw new NotImplementedException();
		}

		private void InitReading()
		{
			// The parser opens the path itself and is given no encoding, so reading never goes
			// through the connection's stream or its Encoding.
			_parser = new TextFieldParser(_connection.Database) { Delimiters = new[] { "," } };
			// Blank header cells are dropped, so the header a,,b yields the names a and b.
			_fields = _parser.ReadFields().Where(field => !string.IsNullOrWhiteSpace(field)).ToArray();
			var fileName = Path.GetFileName(_connection.Database);
			var fromIndex = _command.CommandText.IndexOf(string.Format("FROM [{0}]", fileName), StringComparison.InvariantCultureIgnoreCase);
			if(fromIndex != -1)
			{
				var fields = _fields.ToList();
				// The select list is the text from index 7 up to FROM, split on commas. Example:
				// with header Id,Name and the text SELECT [Id] Key, [Name] Title FROM
				// [people.csv], the items are [Id] Key and [Name] Title, which gives the map Key
				// to 0 and Title to 1.
				var sqlTextFields = _command.CommandText.Substring(7, fromIndex - 7).Split(',');
				// Every header name is paired with every select item. A pair is kept when the part
				// of the item before its alias names the bracketed header. Duplicate aliases make
				// ToDictionary throw ArgumentException.
				_fieldsDictionary = _fields.SelectMany(csvField => sqlTextFields, (csvField, sqlField) => new
				{
					csvField,
					sqlField
				}).Where(a => ContainsNeutralAliasField(a.csvField, a.sqlField)).Select(a => new
				{
					key = GetAliasField(a.sqlField),
					value = fields.IndexOf(a.csvField)
				}).ToDictionary(pair => pair.key, pair => pair.value);
			}
			else
			{
				for (var i = 0; i < _fields.Length; i++)
				  _fieldsDictionary.Add(_fields[i], i);
			}
			_position = -1;
		}

		private bool ContainsNeutralAliasField(string csvField, string sqlField)
		{
			sqlField = sqlField.Trim();
			// Drops the last space-separated word, which is the alias, so [Id] AS Key leaves [Id]
			// AS; an item with no space leaves an empty string.
			sqlField = sqlField.Substring(0, Math.Max(0, sqlField.LastIndexOf(' ')));
			return sqlField.ContainsNeutral("[" + csvField + "]");
		}

		private string GetAliasField(string field)
		{
			field = field.Trim();
			var strings = field.Split(' ');
			// The last word without brackets is the alias, so [Name] AS [Title] gives Title.
			var aliasField = strings[strings.Length - 1].Replace("[","").Replace("]", "");
			return aliasField.Trim();
		}

		public override bool Read()
		{
			CheckState();
			if (_parser == null)
				InitReading();

			// On the first call InitReading has already taken the header, so this returns the
			// first data row; null means end of file.
			_row = _parser.ReadFields();
			if (_row != null)
				_position++;
			else
				return false;
			return true;
		}

		public override object GetValue(int ordinal)
		{
			CheckState();
			CheckPosition();
			CheckIndex(ordinal);
			
			// Values are the raw parsed strings and are not converted to any type.
			return _row[ordinal];
		}

		public override bool GetBoolean(int ordinal)
		{
			throw new NotImplementedException();
		}

		public override byte GetByte(int ordinal)
		{
			throw new NotImplementedException();
		}

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			throw new NotImplementedException();
		}

		public override char GetChar(int ordinal)
		{
			throw new NotImplementedException();
		}

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			throw new NotImplementedException();
		}

		public override Guid GetGuid(int ordinal)
		{
			throw new NotImplementedException();
		}

		public override Int16 GetInt16(int ordinal)
		{
			throw new NotImplementedException();
		}

		public override int GetInt32(int ordinal)
		{
			throw new NotImplementedException();
		}

		public override long GetInt64(int ordinal)
		{
			throw new NotImplementedException();
		}

		public override DateTime GetDateTime(int ordinal)
		{
			throw new NotImplementedException();
		}

		public override string GetString(int ordinal)
		{
			throw new NotImplementedException();
		}

		public override decimal GetDecimal(int ordinal)
		{
			throw new NotImplementedException();
		}

		public override double GetDouble(int ordinal)
		{
			throw new NotImplementedException();
		}

		public override float GetFloat(int ordinal)
		{
			throw new NotImplementedException();
		}

		#endregion

		public override int GetValues(object[] values)
		{
			throw new NotImplementedException();
		}

		public override bool IsDBNull(int ordinal)
		{
			throw new NotImplementedException();
		}

		public override int GetOrdinal(string name)
		{
			CheckState();
			if (_parser == null)
				InitReading();
			// An unknown name returns -1 instead of throwing.
			if (_fieldsDictionary.TryGetValue(name, out var result))
				return result;
			return -1;
		}

		public override string GetName(int ordinal)
		{
			CheckState();
			CheckIndex(ordinal);

			// An alias mapped to this position takes priority over the header name.
			foreach (var i in _fieldsDictionary.Where(i => i.Value == ordinal))
				return i.Key;

			return _fields[ordinal];
		}

		public override string GetDataTypeName(int ordinal)
		{
			throw new NotImplementedException();
		}

		public override Type GetFieldType(int ordinal)
		{
			throw new NotImplementedException();
		}

		public override IEnumerator GetEnumerator()
		{
			throw new NotImplementedException();
		}

		private void CheckState()
		{
			if (IsClosed)
				throw new InvalidOperationException("Invalid attempt of read when the reader/connection is closed");
		}

		private void CheckPosition()
		{
			// Raised before the first Read, and again after InitReading resets the position.
			if (_position == -1)
				throw new InvalidOperationException("There are no data to read");
		}

		private void CheckIndex(int index)
		{
			if (index < 0 || index >= FieldCount)
				throw new IndexOutOfRangeException("Could not finde specified column in results");
		}
	}
}
