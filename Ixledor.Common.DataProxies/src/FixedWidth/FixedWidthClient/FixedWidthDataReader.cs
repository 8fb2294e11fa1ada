using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using Ixledor.Common.Lib.Extensions;
using Microsoft.VisualBasic.FileIO;

namespace Ixledor.Common.DataProxies.FixedWidth.FixedWidthClient
{
  /// <summary>
  /// This reader parses the file from its path with TextFieldParser, in the column widths that the
  /// header line sets: each column starts where a header name starts. It does not
  /// use the connection's stream or encoding, and a MemoryStream connection has no path to give it.
  /// Only FieldCount, Read, GetValue, GetName and GetOrdinal work.
  /// </summary>
  public class FixedWidthDataReader : DbDataReader
  {
    private Dictionary<string, int> _fieldsDictionary = new Dictionary<string, int>();

    private TextFieldParser _parser;

    private int _position;

    private string[] _row;

    private string[] _fields;

    private FixedWidthCommand _command;

    private FixedWidthConnection _connection;

    /// <summary>
    /// Gets the number of columns in the current row.
    /// </summary>
    /// <returns>
    /// When not positioned in a valid recordset, 0; otherwise the number of columns in the current record. The
    /// default is -1.
    /// </returns>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to control execution via
    /// the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override int FieldCount
    {
      get
      {
        this.CheckState();

        // Asking for FieldCount before the first Read starts parsing and consumes the header line.
        if (this._parser is null)
        {
          this.InitReading();
        }

        return this._fields.Length;
      }
    }

    /// <summary>
    /// Gets a value that indicates whether this System.Data.Common.DbDataReader contains one or more rows.
    /// </summary>
    /// <returns>
    /// true if this System.Data.Common.DbDataReader contains one or more rows; otherwise
    /// false.
    /// </returns>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override bool HasRows
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    /// <summary>
    /// Gets the column located at the specified index.
    /// </summary>
    /// <returns>
    /// The column located at the specified index as an instance of
    /// System.Object.
    /// </returns>
    /// <param name="ordinal">The zero-based index of the column to get. </param>
    /// <exception cref="System.IndexOutOfRangeException">If
    /// the value specified for the ordinal parameter is not a valid ordinal for this
    /// reader</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override object this[int ordinal]
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    /// <summary>
    /// Gets the value of the specified column as an instance of System.Object.
    /// </summary>
    /// <returns>
    /// The value of the specified column specified as an instance of System.Object.
    /// </returns>
    /// <param name="name">The name of the column to return. </param>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override object this[string name]
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    /// <summary>
    /// Gets a value that indicates the depth of nesting for the current row. Always
    /// the value is 0.
    /// </summary>
    /// <returns>
    /// The depth of nesting for the current row.
    /// </returns>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override int Depth
    {
      get
      {
        this.CheckState();

        return 0;
      }
    }

    /// <summary>
    /// Gets a bool that indicates if the System.Data.Common.DbDataReader is closed.
    /// </summary>
    /// <returns>
    /// true if the System.Data.Common.DbDataReader is closed; otherwise
    /// false.
    /// </returns>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to control execution via
    /// the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override bool IsClosed
    {
      get
      {
        // A reader built without a connection is treated as open. After Close(), _connection is
        // null, so IsClosed reports false and CheckState lets calls through.
        if (this._connection == null)
        {
          return false;
        }

        return this._connection.State == ConnectionState.Closed;
      }
    }

    /// <summary>
    /// Gets the number of rows changed, inserted, or deleted by execution of the
    /// Transact-SQL statement.
    /// </summary>
    /// <returns>
    /// The number of rows changed, inserted, or deleted; 0 if no rows were affected
    /// or the statement failed; and -1 for SELECT statements.
    /// </returns>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override int RecordsAffected
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    public FixedWidthDataReader()
    {
    }

    public FixedWidthDataReader(FixedWidthCommand command, FixedWidthConnection connection)
    {
      this._command = command;
      this._connection = connection;

      this._position = -1;
    }

    public override void Close()
    {
      this._connection = null;
      this._command = null;
      this._position = -1;
      this._row = null;
      this._parser?.Close();
      this._parser = null;
      this._fields = null;
    }

    /// <summary>
    /// Returns a System.Data.DataTable that describes the column metadata of the System.Data.Common.DbDataReader.
    /// </summary>
    /// <returns>
    /// A System.Data.DataTable that describes the column metadata.
    /// </returns>
    /// <exception cref="System.InvalidOperationException">The
    /// System.Data.Common.DbDataReader is closed. </exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override DataTable GetSchemaTable()
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Advances the reader to the next result when reading the results of a batch
    /// of statements.
    /// </summary>
    /// <returns>
    /// true if there are more result sets; otherwise false.
    /// </returns>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override bool NextResult()
    {
      throw new NotImplementedException();
    }

    private void InitReading()
    {
      // The parser opens its own handle on the path, which is separate from the connection's
      // stream.
      this._parser = new TextFieldParser(this._connection.Database)
      {
        TextFieldType = FieldType.FixedWidth
      };
      this._parser.SetFieldWidths(GetFieldWidths(this._parser.PeekChars(int.MaxValue) ?? string.Empty));

      // The first line is the header. Blank or whitespace names are dropped, so the ordinals count
      // only the non-empty headers. A blank header in the middle therefore shifts the ordinals
      // against the row values.
      string[] fields = this._parser.ReadFields();
      // An empty file makes ReadFields return null, so this line throws.
      this._fields = fields.Where(field => !String.IsNullOrWhiteSpace(field)).ToArray();

      string tableName = Path.GetFileNameWithoutExtension(this._connection.Database);

      // $"SELECT [{column name from fixed width file}] AS [{column alias}], {...} FROM [{table name of fixed width file}]"
      int sqlTextIndex = this._command.CommandText.IndexOf($"FROM [{tableName}]", StringComparison.InvariantCultureIgnoreCase);
      if (sqlTextIndex != -1)
      {
        var fixedWidthFieldList = this._fields.ToList();

        // Splitting on a comma breaks any expression that contains a comma itself.
        string[] sqlTextFields = this._command.CommandText.Substring(0, sqlTextIndex).Split(new char[] { ',' });

        // The result maps each alias to the header's ordinal. Example: header "Nr,Name" and
        // "SELECT [Nr] AS [Id], [Name] AS [N] FROM [t]" give Id→0 and N→1. If an alias appears
        // twice, ToDictionary throws.
        this._fieldsDictionary = this._fields
          .SelectMany(fixedWidthField => sqlTextFields, (fixedWidthField, sqlField) => new { fixedWidthField, sqlField })
          .Where(a => this.ContainsNeutralAliasField(a.fixedWidthField, a.sqlField))
          .Select(a => new KeyValuePair<string, int>(GetAliasField(a.sqlField), fixedWidthFieldList.IndexOf(a.fixedWidthField)))
          .ToDictionary(pair => pair.Key, pair => pair.Value);
      }
      else
      {
        // Without a FROM clause, columns are looked up by their header names. A duplicate header
        // name throws here.
        for (int ordinal = 0; ordinal < this._fields.Length; ordinal++)
        {
          this._fieldsDictionary.Add(_fields[ordinal], ordinal);
        }
      }

      // The row position is reset so that a GetValue before the next Read fails.
      this._position = -1;
    }

    /// <summary>
    /// The widths of the header's columns; the last column takes the rest of the line. Header
    /// "Nr Name  Age" gives 3, 6 and -1.
    /// </summary>
    private static int[] GetFieldWidths(string header)
    {
      var starts = Enumerable.Range(1, Math.Max(header.Length - 1, 0)).Where(i => header[i] != ' ' && header[i - 1] == ' ').Prepend(0).ToList();
      return starts.Skip(1).Select((start, i) => start - starts[i]).Append(-1).ToArray();
    }

    private bool ContainsNeutralAliasField(string fixedWidthField, string sqlField)
    {
      // The alias is the last word, with or without brackets. Example: "[Nr] AS [Id]" leaves
      // "[Nr] AS".
      sqlField = sqlField.Trim();
      sqlField = sqlField.Substring(0, Math.Max(0, sqlField.LastIndexOf(' ')));  // remove " [field alias]"

      // neutralexpression characters e.g. "%[Nr]" could also be a valid name or alias
      return sqlField.ContainsNeutral($"[{fixedWidthField}]");
    }

    private string GetAliasField(string field)
    {
      // The alias is the last space-separated word with its brackets stripped, so a trailing space
      // yields an empty alias.
      string[] fields = field.Split(' ');
      return fields[fields.Length - 1].Replace("[", "").Replace("]", "").Trim();
    }

    /// <summary>
    /// Advances the reader to the next record in a result set.
    /// </summary>
    /// <returns>
    /// true if there are more rows; otherwise false.
    /// </returns>
    /// <exception cref="System.InvalidOperationException">The
    /// System.Data.Common.DbDataReader is closed. </exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override bool Read()
    {
      this.CheckState();

      if (this._parser is null)
      {
        this.InitReading();
      }

      // A null row means the end of the file. The position keeps its last value, so GetValue still
      // passes CheckPosition while _row is null.
      this._row = this._parser.ReadFields();

      if (this._row != null)
      {
        this._position++;
      }
      else
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Gets the value of the specified column as an instance of System.Object.
    /// </summary>
    /// <returns>
    /// The value of the specified column as an instance of System.Object.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal. </param>
    /// <exception cref="System.IndexOutOfRangeException">
    /// The index passed was outside the range of 0 through
    /// System.Data.Common.DbDataReader.FieldCount.</exception>
    /// <exception cref="System.InvalidOperationException">
    /// The System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override object GetValue(int ordinal)
    {
      this.CheckState();
      this.CheckPosition();
      this.CheckIndex(ordinal);

      // A row shorter than the header throws IndexOutOfRangeException here, because CheckIndex
      // checks against the header count and not the row length.
      return this._row[ordinal];
    }

    /// <summary>
    /// Retrieves the value of the specified column as a Boolean.
    /// </summary>
    /// <returns>
    /// The value of the column.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal. </param>
    /// <exception cref="System.IndexOutOfRangeException">
    /// The index passed was outside the range of 0 through
    /// System.Data.Common.DbDataReader.FieldCount.</exception>
    /// <exception cref="System.InvalidOperationException">
    /// The System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to control execution via
    /// the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override bool GetBoolean(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the value of the specified column as a byte.
    /// </summary>
    /// <returns>
    /// The value of the column.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal.</param>
    /// <exception cref="System.IndexOutOfRangeException">The index passed was outside
    /// the range of 0 through
    /// System.Data.Common.DbDataReader.FieldCount.</exception>
    /// <exception cref="System.InvalidOperationException">The
    /// System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override byte GetByte(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Reads a stream of bytes from the specified column, starting at location indicated
    /// by dataOffset, into the buffer, starting at the location indicated by bufferOffset.
    /// </summary>
    /// <returns>
    /// The actual number of bytes read.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal.</param>
    /// <param name="dataOffset">The index within the field from which to start the read operation.</param>
    /// <param name="buffer">The buffer into which to read the stream of bytes.</param>
    /// <param name="bufferOffset">The index for buffer to start the read operation.</param>
    /// <param name="length">The number of bytes to read.</param>
    /// <exception cref="System.InvalidOperationException">The
    /// System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the value of the specified column as a single character.
    /// </summary>
    /// <returns>
    /// The value of the column.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal. </param>
    /// <exception cref="System.IndexOutOfRangeException">The index passed was outside
    /// the range of 0 through
    /// System.Data.Common.DbDataReader.FieldCount.</exception>
    /// <exception cref="System.InvalidOperationException">The
    /// System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override char GetChar(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Reads a stream of characters from the specified column, starting at location
    /// indicated by dataOffset, into the buffer, starting at the location indicated
    /// by bufferOffset.
    /// </summary>
    /// <returns>
    /// The actual number of characters read.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal.</param>
    /// <param name="dataOffset">The index within the row from which to start the read operation.</param>
    /// <param name="buffer">The buffer into which to read the stream of bytes.</param>
    /// <param name="bufferOffset">The index for buffer to start the read operation.</param>
    /// <param name="length">The number of bytes to read.</param>
    /// <exception cref="System.InvalidOperationException">The
    /// System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the value of the specified column as a globally-unique identifier (GUID).
    /// </summary>
    /// <returns>
    /// The value of the column.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal.</param>
    /// <exception cref="System.IndexOutOfRangeException">The index passed was outside the range of 0 through
    /// System.Data.Common.DbDataReader.FieldCount.</exception>
    /// <exception cref="System.InvalidOperationException">
    /// The System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override Guid GetGuid(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the value of the specified column as a 16-bit signed integer.
    /// </summary>
    /// <returns>
    /// The value of the column.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal.</param>
    /// <exception cref="System.IndexOutOfRangeException">The index
    /// passed was outside the range of 0 through
    /// System.Data.Common.DbDataReader.FieldCount.</exception><exception cref="System.InvalidOperationException">
    /// The System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override short GetInt16(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the value of the specified column as a 32-bit signed integer.
    /// </summary>
    /// <returns>
    /// The value of the column.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal.</param>
    /// <exception cref="System.IndexOutOfRangeException">The index passed was outside
    /// the range of 0 through
    /// System.Data.Common.DbDataReader.FieldCount.</exception>
    /// <exception cref="System.InvalidOperationException">
    /// The System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override int GetInt32(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the value of the specified column as a 64-bit signed integer.
    /// </summary>
    /// <returns>
    /// The value of the column.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal.</param>
    /// <exception cref="System.IndexOutOfRangeException">The index passed was outside
    /// the range of 0 through
    /// System.Data.Common.DbDataReader.FieldCount.</exception>
    /// <exception cref="System.InvalidOperationException">
    /// The System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override long GetInt64(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the value of the specified column as a System.DateTime object.
    /// </summary>
    /// <returns>
    /// The value of the column.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal.</param>
    /// <exception cref="System.IndexOutOfRangeException">The index passed was outside the
    /// range of 0 through System.Data.Common.DbDataReader.FieldCount.</exception>
    /// <exception cref="System.InvalidOperationException">
    /// The System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override DateTime GetDateTime(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the value of the specified column as a string.
    /// </summary>
    /// <returns>
    /// The value of the column.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal.</param>
    /// <exception cref="System.IndexOutOfRangeException">The index passed was outside the
    /// range of 0 through System.Data.Common.DbDataReader.FieldCount.</exception>
    /// <exception cref="System.InvalidOperationException">
    /// The System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override string GetString(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the value of the specified column as a System.Decimal object.
    /// </summary>
    /// <returns>
    /// The value of the column.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal.</param>
    /// <exception cref="System.IndexOutOfRangeException">The index passed was outside
    /// the range of 0 through
    /// System.Data.Common.DbDataReader.FieldCount.</exception>
    /// <exception cref="System.InvalidOperationException">
    /// The System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override decimal GetDecimal(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the value of the specified column as a double-precision floating point
    /// number.
    /// </summary>
    /// <returns>
    /// The value of the column.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal.</param>
    /// <exception cref="System.IndexOutOfRangeException">The index passed was outside
    /// the range of 0 through
    /// System.Data.Common.DbDataReader.FieldCount.</exception>
    /// <exception cref="System.InvalidOperationException">
    /// The System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override double GetDouble(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the value of the specified column as a single-precision floating point
    /// number.
    /// </summary>
    /// <returns>
    /// The value of the column.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal.</param>
    /// <exception cref="System.IndexOutOfRangeException">The index passed was outside the
    /// range of 0 through System.Data.Common.DbDataReader.FieldCount.</exception>
    /// <exception cref="System.InvalidOperationException">The System.Data.Common.DbDataReader
    /// is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override float GetFloat(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Populates an array of objects with the column values of the current row.
    /// </summary>
    /// <returns>
    /// The number of instances of System.Object in the array.
    /// </returns>
    /// <param name="values">An array of System.Object into which to copy the attribute
    /// columns.</param>
    /// <exception cref="System.InvalidOperationException">
    /// The System.Data.Common.DbDataReader is closed or has no rows.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override int GetValues(object[] values)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Return whether the specified field is set to null.
    /// </summary>
    /// <returns>
    /// true if the specified field is set to null; otherwise false.
    /// </returns>
    /// <param name="ordinal">The column to be retrieved.</param>
    /// <exception cref="System.IndexOutOfRangeException">
    /// The index passed was outside the range of 0 through
    /// System.Data.Common.DbDataReader.FieldCount.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override bool IsDBNull(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the column ordinal given the name of the column.
    /// </summary>
    /// <returns>
    /// The zero-based column ordinal.
    /// </returns>
    /// <param name="name">The name of the column. </param>
    /// <exception cref="System.IndexOutOfRangeException">The name specified is not
    /// a valid column name.</exception>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override int GetOrdinal(string name)
    {
      this.CheckState();

      if (this._parser is null)
      {
        this.InitReading();
      }

      int ordinal;
      if (this._fieldsDictionary.TryGetValue(name, out ordinal))
      {
        return ordinal;
      }

      // An unknown name returns -1 instead of throwing IndexOutOfRangeException.
      return -1;
    }

    /// <summary>
    /// Gets the name of the column, given the zero-based column ordinal.
    /// </summary>
    /// <returns>
    /// The name of the specified column.
    /// </returns>
    /// <param name="ordinal">The zero-based column ordinal.</param>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override string GetName(int ordinal)
    {
      this.CheckState();
      this.CheckIndex(ordinal);

      return this._fields[ordinal];
    }

    /// <summary>
    /// Gets the data type information for the specified field.
    /// </summary>
    /// <returns>
    /// The data type information for the specified field.
    /// </returns>
    /// <param name="ordinal">The index of the field to find.</param>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override string GetDataTypeName(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Returns the System.Type that is the data type of the object.
    /// </summary>
    /// <returns>
    /// The System.Type that is the data type of the object. If the type does not exist
    /// on the client, this method returns null.
    /// </returns>
    /// <param name="ordinal">The index of the field to find.</param>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override Type GetFieldType(int ordinal)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Returns an System.Collections.IEnumerator that iterates through the System.Data.Common.DbDataReader.
    /// </summary>
    /// <returns>
    /// An System.Collections.IEnumerator for the System.Data.Common.DbDataReader.
    /// </returns>
    /// <permission cref="System.Security.Permissions.SecurityPermission">to
    /// control execution via the Data Access Security Policy. Associated enumeration:
    /// System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode</permission>
    public override IEnumerator GetEnumerator()
    {
      throw new NotImplementedException();
    }

    private void CheckState()
    {
      if (this.IsClosed)
      {
        throw new InvalidOperationException("Invalid attempt of read when the reader/connection is closed");
      }
    }

    private void CheckPosition()
    {
      if (this._position == -1)
      {
        throw new InvalidOperationException("There are no data to read");
      }
    }

    private void CheckIndex(int index)
    {
      // Reading FieldCount here can start parsing if nothing has been read yet.
      if ((index < 0) || (index >= this.FieldCount))
      {
        throw new IndexOutOfRangeException("Could not finde specified column in results");
      }
    }
  }
}
