/*
 * Reads Excel workbooks through OLE DB, listing each sheet with its column names and running text
 * queries whose rows are copied into new objects by reflection. GetSchema opens the connection and
 * collects the sheet names first. It reads their columns only after that, because the column pass
 * walks the keys the sheet pass added. It closes the connection even on failure. Execute maps rows
 * strictly once and, if mapping throws InvalidOperationException, runs the command again in a
 * tolerant mode where unreadable cells count as empty.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Attributes;

namespace Ixledor.Common.DataProxies.OleDb.ExcelProxy
{
    public class ExcelProxy : DataProxy, ISchemaProxy
    {
        /// <summary>
        /// The file name fills {0} inside the quoted Data Source, and HDR=YES makes the first row
        /// of each sheet the column names.
        /// </summary>
        private const string ExcelProvider = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=""{0}"";Extended Properties=""Excel 12.0;HDR=YES""";

        public ExcelProxy(OleDbConnection connection) : base(connection)
        {
        }

        public static ExcelProxy CreateExcelProxy(string fileName)
        {
            return new ExcelProxy(new OleDbConnection(string.Format(ExcelProvider, fileName)));
        }

        public IDictionary<string, IList<string>> GetSchema()
        {
            var dic = new Dictionary<string, IList<string>>();
            var conn = (OleDbConnection) Connection;
            try
            {
                conn.Open();

                GetExcelSheets(conn, dic);
                GetExcelSheetColumns(conn, dic);

                return dic;
            }
            finally
            {
                conn.Close();
            }
        }

        private void GetExcelSheets(OleDbConnection conn, Dictionary<string, IList<string>> dic)
        {
            var dt = conn.GetOleDbSchemaTable(
                OleDbSchemaGuid.Tables,
                null);

            if (dt == null) return;

            foreach (DataRow row in dt.Rows)
            {
                var sheet = (string) row["TABLE_NAME"];

                // Names containing FilterDatabase are skipped, and kept names must end with $ or
                // $', plain or quote-wrapped; Dictionary.Add throws if a name repeats.
                if (sheet.Contains("FilterDatabase"))
                    continue;

                if (sheet.EndsWith("$") || sheet.EndsWith("$'"))
                    dic.Add(sheet, new List<string>());
            }
        }

        private void GetExcelSheetColumns(OleDbConnection conn, Dictionary<string, IList<string>> dic)
        {
            foreach (string sheet in dic.Keys)
            {
                // The restriction array is catalog, schema, table, column, so only the columns of
                // this one sheet come back.
                var dtc = conn.GetOleDbSchemaTable(
                    OleDbSchemaGuid.Columns, new object[] {null, null, sheet, null});

                if (dtc == null) continue;

                foreach (DataRow r in dtc.Rows)
                    dic[sheet].Add((string) r["COLUMN_NAME"]);
            }
        }

        #region Map/Fill Operations

        public override ICollection<TInterface> Execute<TInterface, TClass>(string commandText, IList<IDataParameter> parameters = null, CommandType commandType = CommandType.StoredProcedure, int? commandTimeout = null, IDictionary<string, string> alternativeFieldMapping = null)
        {
            // The command always runs as CommandType.Text, whatever commandType is passed; the
            // caller's timeout is kept.
            return ExecuteCommand(commandText, parameters, CommandType.Text, commandTimeout, command =>
            {
                using (IDataReader dataReader = command.ExecuteReader())
                {
                    try
                    {
                        return FillList<TInterface, TClass>(dataReader, false, alternativeFieldMapping);
                    }
                    catch (System.InvalidOperationException)
                    {
                        // The first reader is closed before the command runs again. The second
                        // pass maps with failure tolerance on, so a cell that throws on read is
                        // taken as DBNull instead of aborting the whole read.
                        dataReader.Close();
                        using (IDataReader retryReader = command.ExecuteReader())
                            return FillList<TInterface, TClass>(retryReader, true, alternativeFieldMapping);
                    }
                }
            });
        }
        private IList<TInterface> FillList<TInterface, TClass>(IDataReader dataReader, bool failureTolerance, IDictionary<string, string> alternativeFieldMapping) where TInterface : class where TClass : class, TInterface, new()
        {
            IList<TInterface> items = new List<TInterface>();
            var mapper = new ClassPropertyFieldMapping();
            var type = typeof(TClass);
            // Only an IgnoreOtherDtoFieldsAttribute declared on TClass itself counts, since
            // inherited attributes are not searched; the flag is passed on to the mapper.
            var ignoreOtherFields = type.GetCustomAttributes(typeof(IgnoreOtherDtoFieldsAttribute), false).Any();
            PropertyInfo[] properties = type.GetProperties();

            // The reader-based mapping returns how many fields it mapped. When that is 0, the
            // mapping is rebuilt from the properties and alternativeFieldMapping alone.
            if (mapper.BuildFieldMapping(properties, dataReader, type.Name, ignoreOtherFields, alternativeFieldMapping) == 0)
                mapper.BuildFieldMapping(properties, alternativeFieldMapping);

            while (dataReader.Read())
            {
                var instance = new TClass();
                // Map keys are column ordinals read with GetValue. A DBNull value leaves the
                // property at its default, and each row yields one new TClass in reader order.
                foreach (var key in mapper.Map.Keys)
                {
                    PropertyInfo propertyInfo = mapper.Map[key];
                    object value = null;

                    if (!failureTolerance)
                        value = dataReader.GetValue(key);
                    else
                    {
                        try
                        {
                            value = dataReader.GetValue(key);
                        }
                        catch
                        {
                            value = System.DBNull.Value;
                        }
                    }

                    if (value.GetType() != typeof(System.DBNull))
                        propertyInfo.SetValue(instance, value, null);
                }
                items.Add(instance);
            }
            return items;
        }

        #endregion
    }

}
