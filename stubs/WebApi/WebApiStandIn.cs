// Stand-in for the cloud web API (not the vendor's service): serves the routes that
// WebApiGenericProxy posts to, {host}/api/data/proxy/generic/{scalar|nonquery|single|list}, on
// 127.0.0.1, and runs each posted command (Text, Type, Parameters, Connection) on the SQL Server
// stand-in. Rows go back as name/value objects; a failure as HTTP 500 with {"Error":{"Message"}}.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Loopback.StandIn;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlServer.StandIn;

namespace WebApi.StandIn
{
    public sealed class WebApiStandIn : IDisposable
    {
        private const string RoutePrefix = "/api/data/proxy/generic/";
        private readonly LoopbackListener _listener = new LoopbackListener(Answer);

        /// <summary>
        /// Serving on a free port of 127.0.0.1.
        /// </summary>
        public int Port => _listener.Port;

        public void Dispose() => _listener.Dispose();

        private static void Answer(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            var route = path.StartsWith(RoutePrefix, StringComparison.OrdinalIgnoreCase) ? path.Substring(RoutePrefix.Length).ToLowerInvariant() : null;
            object body = null;
            context.Response.StatusCode = 200;
            try
            {
                if (!new[] { "scalar", "nonquery", "single", "list" }.Contains(route))
                    context.Response.StatusCode = 404;
                else
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = Run(route, JObject.Parse(reader.ReadToEnd()));
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 500;
                body = new { Error = new { ex.Message } };
            }

            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static object Run(string route, JObject container)
        {
            using (var connection = new StandInConnection { ConnectionString = (string)container["Connection"] })
            using (var command = connection.CreateCommand())
            {
                command.CommandText = (string)container["Text"];
                command.CommandType = container["Type"]?.ToObject<CommandType>() ?? CommandType.StoredProcedure;
                foreach (var item in container["Parameters"]?.Children() ?? Enumerable.Empty<JToken>())
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = (string)item["ParameterName"];
                    parameter.Value = (item["Value"] as JValue)?.Value ?? DBNull.Value;
                    parameter.Direction = item["Direction"]?.ToObject<ParameterDirection>() ?? ParameterDirection.Input;
                    command.Parameters.Add(parameter);
                }
                connection.Open();

                switch (route)
                {
                    case "scalar":
                        var value = command.ExecuteScalar();
                        return value is DBNull ? null : value;
                    case "nonquery":
                        return command.ExecuteNonQuery() > 0;
                    default:
                        var rows = new List<IDictionary<string, object>>();
                        using (var reader = command.ExecuteReader())
                            while (reader.Read())
                                rows.Add(Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, i => reader.IsDBNull(i) ? null : reader.GetValue(i)));
                        return route == "single" ? rows.FirstOrDefault() : rows;
                }
            }
        }
    }
}
