/*
 * Renders a set of data parameters as one readable line of SQL-style assignments, such as @Id=5,
 * @Name='O''Neil', quoting and escaping each value by its DbType.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.DataProxies.Helpers
{
    public static class DataParameterHelper
    {
        public static string GetParametersString(IEnumerable<IDataParameter> parameters)
        {
            // A null sequence gives an empty string instead of throwing, and an empty sequence
            // ends with the same empty string.
            if (parameters == null)
                return "";

            string paramString = "";

            foreach (IDataParameter param in parameters)
            {
                object val = param.Value;
                if (val == null)
                    val = "NULL";
                else
                    switch (param.DbType)
                    {
                        case DbType.AnsiString:
                        case DbType.Binary:
                        case DbType.Guid:
                        case DbType.String:
                        case DbType.AnsiStringFixedLength:
                        case DbType.StringFixedLength:
                        case DbType.Xml:
                            // String-typed values whose text is exactly False or True are written
                            // as unquoted 0 or 1, like Boolean parameters; other text is quoted
                            // with each single quote doubled.
                            if (val.ToString() == "False")
                            {
                                val = "0";
                                break;
                            }
                            if (val.ToString() == "True")
                            {
                                val = "1";
                                break;
                            }
                            val = "'" + val.ToString().Replace("'", "''") + "'";
                            break;
                        case DbType.Boolean:
                            // A value becomes 1 when ContainsNeutral reports its text as
                            // containing True; every other non-null value becomes 0.
                            val = val.ToString().ContainsNeutral("True") ? "1" : "0";
                            break;
                        case DbType.Date:
                        case DbType.DateTime:
                        case DbType.Time:
                        case DbType.DateTime2:
                            val = "'" + val + "'";
                            break;
                    }

                // Numbers and other unlisted types keep their default text. The separator is added
                // only once text exists, so two parameters give @A=1, @B=NULL.
                paramString += (string.IsNullOrEmpty(paramString) ? "" : ", ") + "@" + param.ParameterName + "=" + val;
            }
            return paramString;
        }
    }
}
