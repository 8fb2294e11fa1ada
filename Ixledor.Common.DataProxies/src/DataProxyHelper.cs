/*
 * Renders a command and its parameters as readable T-SQL text; DataProxy stores this in trace
 * items, and one overload puts the exception message and a blank line first. Stored procedures get
 * an EXEC prefix. Each parameter goes on its own line as @name = literal, and the lines are joined
 * with commas.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.DataProxies
{
    public static class DataProxyHelper
    {
        #region Public methods

        public static string GetFullSqlStatement(string commandText, CommandType commandType,
            ICollection<IDataParameter> dataParameters, Exception exception)
        {
            var builder = new StringBuilder();
            builder.AppendLine(exception.Message);
            builder.AppendLine();

            GetFullSqlStatement(commandText, commandType, dataParameters, builder);

            return builder.ToString();
        }

        public static string GetFullSqlStatement(string commandText, CommandType commandType, ICollection<IDataParameter> dataParameters)
        {
            var builder = new StringBuilder();
            GetFullSqlStatement(commandText, commandType, dataParameters, builder);
            return builder.ToString();
        }
        #endregion

        #region Private methods

        private static void GetFullSqlStatement(string commandText, CommandType commandType,
            ICollection<IDataParameter> dataParameters, StringBuilder stringBuilder)
        {
            // Both public overloads pass a builder, so the new one is only made for other callers.
            stringBuilder = stringBuilder ?? new StringBuilder();

            if (commandType == CommandType.StoredProcedure)
            {
                stringBuilder.Append("EXEC ");
            }
            stringBuilder.AppendLine(commandText);
            DataParametersToString(stringBuilder, dataParameters);
        }

        private static void DataParametersToString(StringBuilder stringBuilder,
            ICollection<IDataParameter> dataParameters)
        {
            if (dataParameters.IsNullOrEmpty())
            {
                return;
            }

            foreach (var dataParameter in dataParameters)
            {
                if (null == dataParameter.Value || (DBNull.Value == dataParameter.Value))
                {
                    // The name is written after a literal @, so a name that already starts with @
                    // comes out as @@name.
                    stringBuilder.AppendFormat("  @{0} = NULL", dataParameter.ParameterName);
                    
                }
                else if (dataParameter.Value is string)
                {
                    // Single quotes are doubled to keep the literal valid, so it's becomes
                    // 'it''s'.
                    stringBuilder.AppendFormat("  @{0} = '{1}'", dataParameter.ParameterName, dataParameter.Value.ToString().Replace("'", "''"));
                }
                else
                {
                    var typeOfParameter = dataParameter.Value.GetType();
                    if (typeOfParameter == typeof(bool))
                    {
                        stringBuilder.AppendFormat("  @{0} = {1}", dataParameter.ParameterName, (bool)dataParameter.Value ? 1 : 0);
                    }
                    else if (typeOfParameter == typeof(DateTime))
                    {
                        // DateTime values use a fixed yyyyMMdd HH:mm:ss layout, so the output does
                        // not depend on culture.
                        stringBuilder.AppendFormat("  @{0} = '{1:yyyyMMdd HH:mm:ss}'", dataParameter.ParameterName, dataParameter.Value);
                    }
                    //Enum
                    else if (typeOfParameter.IsEnum)
                    {
                        // Unboxing an enum to int works only for int-based enums. For other
                        // underlying types this cast throws InvalidCastException.
                        stringBuilder.AppendFormat("  @{0} = {1}", dataParameter.ParameterName, (int)dataParameter.Value);
                    }
                    else
                    {
                        // AppendFormat uses the current culture here, so a decimal such as 1.5 can
                        // appear as 1,5.
                        stringBuilder.AppendFormat("  @{0} = {1}", dataParameter.ParameterName, dataParameter.Value);
                    }
                }
                stringBuilder.Append(",\r\n");
            }

            if (dataParameters.Any())
            {
                // Removes the last ",\r\n", which is exactly three characters. Two parameters give
                // "EXEC p\r\n  @a = 1,\r\n  @b = 'x'".
                stringBuilder.Length -= 3;
            }
        }
        #endregion
    }
}
