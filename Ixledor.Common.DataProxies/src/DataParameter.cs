using System.Data;

namespace Ixledor.Common.DataProxies
{
    /// <summary>
    /// A command parameter that is independent of the provider; the proxies copy it onto the
    /// provider's own parameter, or send it to the web API as it is.
    /// </summary>
    public class DataParameter : IDataParameter
    {
        public DataParameter(string name, object value, ParameterDirection direction = ParameterDirection.Input)
        {
            ParameterName = name;
            Value = value;
            Direction = direction;
        }

        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; }
        public bool IsNullable { get; set; }
        public string ParameterName { get; set; }
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; }
        public object Value { get; set; }
    }
}
