/*
 * Adapts the generic DataProxy to a CSV connection. Execute runs the command text through a
 * CsvDataReader and fills a list of TClass objects by mapping reader columns to properties.
 * GetSchema reports a file's header as its only table. FillList builds the column-to-property map
 * once, then for each row parses every mapped string into the property's type. Nullable properties
 * turn parse errors into null, while non-nullable ones let the errors propagate.
 */
using Ixledor.Common.DataProxies.Csv.CsvClient;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Attributes;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Ixledor.Common.DataProxies.Csv
{
  public class CsvProxy : DataProxy, ISchemaProxy
  {
    public CsvProxy(CsvConnection connection)
      : base(connection)
    { }

    public void Dispose()
    {
      Connection.Dispose();
    }

    public IDictionary<string, IList<string>> GetSchema()
    {
      var result = new Dictionary<string, IList<string>>();

      var csvConnection = (CsvConnection) Connection;

      try
      {
        csvConnection.Open();
        var firstLine = csvConnection.StreamReader.ReadLine();
        // The table name is the file name without its extension, so people.csv gives people.
        var tableName = Path.GetFileNameWithoutExtension(csvConnection.Database);
        if(firstLine != null && tableName != null)
        {
          // Example: the header Id,Name,,Age yields Id, Name and Age; the header Id,Id contains a
          // duplicate and leaves the dictionary empty.
          var fields = firstLine.Split(',').Where(header => !string.IsNullOrWhiteSpace(header)).ToList();
          if(fields.Count == fields.Distinct().Count())
            result.Add(tableName, fields);
        }
      }
      catch (Exception)
      {
        // Any failure, including a missing or locked file, returns null instead of an empty
        // dictionary.
        return null;
      }
      finally
      {
        csvConnection.Close();
      }

      return result;
    }

    public override T ExecuteScalar<T>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null)
    {
      throw new NotImplementedException();
    }

    public override TInterface ExecuteFirst<TInterface, TClass>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null, IDictionary<string, string> alternativeFieldMapping = null)
    {
      throw new NotImplementedException();
    }


    public override ICollection<TInterface> Execute<TInterface, TClass>(string commandText, 
      IList<IDataParameter> parameters = null, 
      CommandType commandType = CommandType.StoredProcedure, 
      int? commandTimeout = null, 
      IDictionary<string, string> alternativeFieldMapping = null)
    {
          // The commandType argument is not passed on; the command always runs as
          // CommandType.Text.
          return ExecuteCommand<TInterface, TClass>(commandText, parameters, CommandType.Text, commandTimeout, 
             theCommand =>
              { 
                using (var dataReader = theCommand.ExecuteReader())
                {
                  // The caller's alternative field mapping is passed on.
                  var toReturn = FillList<TInterface, TClass>(dataReader, alternativeFieldMapping);
                  theCommand.Connection.Close();
                  return toReturn;
                }
              }
            );
    }

    protected override IList<TInterface> FillList<TInterface, TClass>(IDataReader dataReader, IDictionary<string, string> alternativeFieldMapping = null)
    {
      var toReturn = new List<TInterface>();
      var fieldMapping = new ClassPropertyFieldMapping();
      var mappingType = typeof(TClass);
      // Whether TClass carries IgnoreOtherDtoFieldsAttribute is passed to the mapping as a flag.
      var ignoreOtherDtoParameters = mappingType.GetCustomAttributes(typeof(IgnoreOtherDtoFieldsAttribute), false).Any();
      var properties = mappingType.GetProperties();

      // When the reader-based mapping returns 0, the overload without a reader builds the map from
      // the properties and the alternative mapping alone.
      if (fieldMapping.BuildFieldMapping(properties, dataReader, mappingType.Name, ignoreOtherDtoParameters, alternativeFieldMapping) == 0)
        fieldMapping.BuildFieldMapping(properties, alternativeFieldMapping);

      while (dataReader.Read())
      {
        var rc = new TClass();
        foreach (var fieldKey in fieldMapping.Map.Keys)
        {
          var property = fieldMapping.Map[fieldKey];
          // Map keys serve as column ordinals, and the cast to string holds because CsvDataReader
          // returns raw strings.
          var stringValue = (string) dataReader.GetValue(fieldKey);
          var value = ParseValue(stringValue, property);
          property.SetValue(rc, value);
        }
        toReturn.Add(rc);
      }
      return toReturn;
    }

    private object ParseValue(string value, PropertyInfo property)
    {
      // Nullable<T> properties go to the lenient parser; all other properties, strings included,
      // go to the strict one.
      if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
        return ParseNullableValue(value, property);
      return ParseNotNullableValue(value, property);
    }

    private object ParseNotNullableValue(string value, PropertyInfo property)
    {
      if (property.PropertyType.IsEnum)
        return Enum.Parse(property.PropertyType, value);
      if (property.PropertyType == typeof(DateTime))
        return DateTime.Parse(value);
      if (property.PropertyType == typeof(string))
        return value;
      // Other types go through Convert.ChangeType, which throws on text it cannot convert, for
      // example an empty field for an int.
      return Convert.ChangeType(value, property.PropertyType);
    }

    private object ParseNullableValue(string value, PropertyInfo property)
    {
      try
      {
        // Example: for an int? property an empty field makes ChangeType throw FormatException,
        // which the catch turns into null, while 42 gives 42.
        var underlyingType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        if (underlyingType.IsEnum)
          return Enum.Parse(underlyingType, value);
        if (property.PropertyType == typeof(DateTime?))
          return DateTime.Parse(value);
        if (property.PropertyType == typeof(string))
          return value;
        return Convert.ChangeType(value, underlyingType);
      }
      catch
      {
        // Every parse failure, whatever its cause, becomes null.
        return null;
      }
    }
  }
}
