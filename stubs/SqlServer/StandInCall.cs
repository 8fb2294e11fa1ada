// Stand-in for SQL Server (not the real server): one command as the in-memory database received it.
using System.Collections.Generic;
using System.Data;

namespace SqlServer.StandIn
{
    public class StandInCall
    {
        public StandInCall(string text, CommandType type, IDictionary<string, object> parameters)
        {
            Text = text;
            Type = type;
            Parameters = parameters;
        }

        public string Text { get; }
        public CommandType Type { get; }

        /// <summary>
        /// Parameter name, without a leading @, to its value; null for a database null.
        /// </summary>
        public IDictionary<string, object> Parameters { get; }
    }
}
