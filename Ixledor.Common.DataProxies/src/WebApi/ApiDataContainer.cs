/*
 * Holds one database command as settable data: its text, parameter list, command type and
 * connection value.
 */
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Common.DataProxies.WebApi
{
    public class ApiDataContainer
    {
        public string Text { get; set; }
        public List<DataParameter> Parameters { get; set; }
        public CommandType Type { get; set; }
        public string Connection { get; set; }
    }
}
