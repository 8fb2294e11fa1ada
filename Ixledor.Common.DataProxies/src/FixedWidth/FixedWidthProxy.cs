/*
 * Adapts a FixedWidthConnection to the DataProxy base. GetSchema(sizes) cuts the header line into
 * columns of the given widths, and Execute runs a text command through a FixedWidthDataReader and
 * maps each row onto TClass properties. The reader returns strings, which ParseValue converts per
 * property type: nullable properties turn a failed conversion into null, while the others throw.
 * ExecuteScalar, ExecuteFirst and the parameterless GetSchema throw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixledor.Common.DataProxies.FixedWidth.FixedWidthClient;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib;

namespace Ixledor.Common.DataProxies.FixedWidth
{
  public class FixedWidthProxy : DataProxy, ISchemaProxy
  {
    public FixedWidthProxy(FixedWidthConnection connection)
    : base(connection)
    {
    }

    public void Dispose()
    {
      // For a FixedWidthConnection this runs Close(false), closing a file stream or rewinding a
      // MemoryStream.
      Connection.Dispose();
    }

    public IDictionary<string, IList<string>> GetSchema()
    {
      throw new NotSupportedException();
    }

    public IDictionary<string, IList<string>> GetSchema(ICollection<int> sizes)
    {
      Dictionary<string, IList<string>> schema = new Dictionary<string, IList<string>>();

      FixedWidthConnection conn = (FixedWidthConnection)this.Connection;

      try
      {
        // If Open fails or the file is missing, StreamReader stays null, and the ReadLine below
        // throws into the catch, which returns null.
        conn.Open();

        string header = conn.StreamReader.ReadLine();
        // A MemoryStream connection has no path, so tableName is null and an empty schema comes
        // back.
        string tableName = Path.GetFileNameWithoutExtension(conn.Database);

        if (header != null && tableName != null)
        {
          // The header must be exactly as long as the widths add up to; the exception is caught
          // below and becomes a null result.
          if (header.Length != sizes.Sum())
          {
            throw new ArgumentOutOfRangeException("The header contains wrong format.");
          }

          // set columns with specific size(s)
          int start = 0;
          IList<string> columns = new List<string>();
          foreach (int size in sizes)
          {
            // Padding stays in the names: header "Nr Name  Age" with sizes 3, 6 and 3 gives "Nr ",
            // "Name  " and "Age".
            columns.Add(header.Substring(start, size));
            start += size;
          }

          // specific size(s) column must to be unique
          if (columns.Count == columns.Distinct().Count())
          {
            // Added only when no two columns are equal; with duplicates the dictionary comes back
            // empty rather than null.
            schema.Add(tableName, columns);
          }
        }

        return schema;
      }
      catch (Exception)
      {
        return null;
      }
      finally
      {
        // This is Close(), which ignores the request, so the stream opened above stays open.
        conn.Close();
      }
    }

    public override T ExecuteScalar<T>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
    {
      throw new NotImplementedException();
    }

    public override TInterface ExecuteFirst<TInterface, TClass>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null, IDictionary<string, string> alternativeFieldMapping = null)
    {
      throw new NotImplementedException();
    }

    public override ICollection<TInterface> Execute<TInterface, TClass>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null, IDictionary<string, string> alternativeFieldMapping = null)
    {
      // The commandType argument is not passed on; the command always runs as CommandType.Text.
      return this.ExecuteCommand<TInterface, TClass>(
          commandText, parameters, CommandType.Text, commandTimeout, command =>
          {
            IList<TInterface> data;
            using (IDataReader dataReader = command.ExecuteReader())
            {
              data = this.FillList<TInterface, TClass>(dataReader, alternativeFieldMapping);

              // Also Close(), so the connection's stream is not released here.
              command.Connection.Close();
            }

            return data;
          });
    }

    protected override IList<TInterface> FillList<TInterface, TClass>(IDataReader dataReader, IDictionary<string, string> alternativeFieldMapping = null)
    {
      IList<TInterface> data = new List<TInterface>();

      ClassPropertyFieldMapping mapping = new ClassPropertyFieldMapping();
      Type type = typeof(TClass);

      var ignoreOtherDtoFields = type.GetCustomAttributes(typeof(Lib.Attributes.IgnoreOtherDtoFieldsAttribute), false).Any();
      PropertyInfo[] propertyInfos = type.GetProperties();
      int result = mapping.BuildFieldMapping(propertyInfos, dataReader, type.Name, ignoreOtherDtoFields, alternativeFieldMapping);
      if (result == 0)
      {
        mapping.BuildFieldMapping(propertyInfos, alternativeFieldMapping);
      }

      while (dataReader.Read())
      {
        TClass instance = new TClass();
        foreach (int index in mapping.Map.Keys)
        {
          PropertyInfo property = mapping.Map[index];
          // Map keys are reader ordinals, and the reader holds each row as a string array, so the
          // cast holds.
          string rawValue = (string)dataReader.GetValue(index);
          object value = this.ParseValue(rawValue, property);

          property.SetValue(instance, value);
        }

        data.Add(instance);
      }

      return data;
    }

    private object ParseValue(string value, PropertyInfo property)
    {
      // Nullable<T> properties take the lenient path that returns null on failure.
      if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
      {
        return this.ParseNullableValue(value, property);
      }

      return this.ParseNotNullableValue(value, property);
    }

    private object ParseNotNullableValue(string value, PropertyInfo property)
    {
      if (property.PropertyType.IsEnum)
      {
        // Enum.Parse accepts a member name or a number as text and throws on anything else;
        // nothing here catches it.
        return Enum.Parse(property.PropertyType, value);
      }

      if (property.PropertyType == typeof(DateTime))
      {
        return DateTime.Parse(value);
      }

      if (property.PropertyType == typeof(string))
      {
        return value;
      }

      // Other types go through Convert.ChangeType with the current culture: "42" becomes 42 for an
      // int, while "" or "abc" throws FormatException.
      return Convert.ChangeType(value, property.PropertyType);
    }

    private object ParseNullableValue(string value, PropertyInfo property)
    {
      try
      {
        Type underlyingType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;

        if (underlyingType.IsEnum)
        {
          return Enum.Parse(underlyingType, value);
        }

        if (property.PropertyType == typeof(DateTime?))
        {
          return DateTime.Parse(value);
        }

        if (property.PropertyType == typeof(string))
        {
          return value;
        }

        return Convert.ChangeType(value, underlyingType);
      }
      catch
      {
        // Every conversion failure becomes null: "" for an int? property makes Convert.ChangeType
        // throw, so the property is set to null.
        return null;
      }
    }
  }
}
