using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataProxies.Csv;
using Ixledor.Common.DataProxies.Csv.CsvClient;
using Ixledor.Common.DataProxies.FixedWidth;
using Ixledor.Common.DataProxies.FixedWidth.FixedWidthClient;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using SqlServer.StandIn;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("Ixledor.Tests.DataProxies.SqlServerStandInFramework", "Ixledor.Tests")]

namespace Ixledor.Tests.DataProxies
{
    /// <summary>
    /// Has ConnectionPoolSqlClient read its provider from App.config before any test runs: under
    /// Mono, System.Web's runtime, once a test touches it, answers the test domain's configuration
    /// from web.config instead.
    /// </summary>
    public class SqlServerStandInFramework : XunitTestFramework
    {
        public SqlServerStandInFramework(IMessageSink messageSink) : base(messageSink)
        {
            RuntimeHelpers.RunClassConstructor(typeof(ConnectionPoolSqlClient).TypeHandle);
        }
    }

    public interface IContactRow
    {
        int Nr { get; }
        string Name { get; }
        int? Age { get; }
    }

    public class ContactRow : IContactRow
    {
        public int Nr { get; set; }
        public string Name { get; set; }
        public int? Age { get; set; }
    }

    public interface IContactDto : IContactRow, ICommonDataTransferObject
    {
    }

    public class ContactDto : CommonDataTransferObject, IContactDto
    {
        public int Nr { get; set; }
        public string Name { get; set; }
        public int? Age { get; set; }
    }

    public class ContactDao : BaseDataAccessObject<IContactDto, ContactDto>
    {
        public ICollection<IContactDto> Select() => Execute("contacts");
    }

    [Collection("The program's static proxy and container")]
    public class DataProxiesTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ixledor-proxies-" + Guid.NewGuid().ToString("N"));

        public DataProxiesTests() => Directory.CreateDirectory(_folder);

        public void Dispose() => Directory.Delete(_folder, true);

        private string WriteFile(string name, string content)
        {
            var path = Path.Combine(_folder, name);
            File.WriteAllText(path, content);
            return path;
        }

        private static string[] Describe(IEnumerable<IContactRow> rows) => rows.Select(r => $"{r.Nr} {r.Name} {r.Age}").ToArray();

        [Fact]
        public void CsvProxyReadsTheFileIntoObjectsAndAppendsARow()
        {
            var file = WriteFile("contacts.csv", "Nr,Name,Age\n1,Ann,31\n2,\"Bob, Jr\",\n");

            var proxy = new CsvProxy(new CsvConnection(file));
            Assert.Equal(new[] { "1 Ann 31", "2 Bob, Jr " }, Describe(proxy.Execute<IContactRow, ContactRow>("contacts")));

            var appended = proxy.ExecuteNonQuery("Insert", new List<IDataParameter> { new DataParameter("Nr", 3), new DataParameter("Name", "Cid \"C\""), new DataParameter("Age", 27) });
            proxy.Dispose();

            Assert.True(appended);
            Assert.Equal("3,\"Cid \"\"C\"\"\",27", File.ReadAllLines(file).Last());
            Assert.Equal("3 Cid \"C\" 27", Describe(new CsvProxy(new CsvConnection(file)).Execute<IContactRow, ContactRow>("contacts")).Last());
        }

        [Fact]
        public void CsvProxyReadsTheColumnsUnderTheirAliasesInTheSelectList()
        {
            var file = WriteFile("people.csv", "FullName,No,Years\nAnn,1,31\n");

            var rows = new CsvProxy(new CsvConnection(file)).Execute<IContactRow, ContactRow>("SELECT [No] Nr, [FullName] Name, [Years] Age FROM [people.csv]");

            Assert.Equal(new[] { "1 Ann 31" }, Describe(rows));
        }

        [Fact]
        public void CsvPrepareOnAMemoryStreamLeavesOnlyTheNewHeader()
        {
            var stream = new MemoryStream(Encoding.ASCII.GetBytes("Nr,Name,Age\n1,Ann,31\n"));
            var proxy = new CsvProxy(new CsvConnection(stream));

            Assert.True(proxy.ExecuteNonQuery("PrepareWithHeader", new List<IDataParameter> { new DataParameter("Nr", null), new DataParameter("Name", null) }));

            Assert.Equal("Nr,Name" + Environment.NewLine, Encoding.ASCII.GetString(stream.ToArray()));
        }

        [Fact]
        public void DataAccessObjectWithoutAProxyOfItsOwnReadsThroughTheProgramsProxy()
        {
            var previous = DataProxy.StaticDataProxy;
            DataProxy.StaticDataProxy = new CsvProxy(new CsvConnection(WriteFile("contacts.csv", "Nr,Name,Age\n1,Ann,31\n")));
            try
            {
                Assert.Equal(new[] { "1 Ann 31" }, Describe(new ContactDao().Select()));
            }
            finally
            {
                DataProxy.StaticDataProxy = previous;
            }
        }

        [Fact]
        public void DatabaseProxyMapsTheRowsColumnsOntoTheObjectsProperties()
        {
            var rows = new DataTable();
            rows.Columns.Add("Nr", typeof(int));
            rows.Columns.Add("FullName", typeof(string));
            rows.Columns.Add("Age", typeof(int));
            rows.Rows.Add(1, " Ann ", 31);
            rows.Rows.Add(2, "Bob", DBNull.Value);
            StandInDatabase.Named("Mapping").Results["ip_ContactList"] = rows;
            var proxy = new DatabaseProxy(new ConnectionPoolSqlClient("Data Source=sql01;Initial Catalog=Mapping"));

            var contacts = proxy.Execute<IContactRow, ContactRow>("ip_ContactList", alternativeFieldMapping: new Dictionary<string, string> { ["FullName"] = "Name" });

            Assert.Equal(new[] { "1 Ann 31", "2 Bob " }, Describe(contacts));
        }

        [Fact]
        public void FixedWidthProxyReadsTheColumnsThatTheHeaderLaysOut()
        {
            var file = WriteFile("contacts.txt", "Nr Name     Age\n1  Ann      31\n22 Bob Lee  \n");

            var rows = new FixedWidthProxy(new FixedWidthConnection(file)).Execute<IContactRow, ContactRow>("contacts");

            Assert.Equal(new[] { "1 Ann 31", "22 Bob Lee " }, Describe(rows));
        }

        [Fact]
        public void SchemasAndStatementTextsFollowTheirRules()
        {
            var csv = new CsvProxy(new CsvConnection(WriteFile("people.csv", "Nr,Name,,Age\n")));
            Assert.Equal(new[] { "Nr", "Name", "Age" }, csv.GetSchema()["people"]);
            Assert.Empty(new CsvProxy(new CsvConnection(WriteFile("twice.csv", "Nr,Nr\n"))).GetSchema());

            var fixedWidth = new FixedWidthProxy(new FixedWidthConnection(WriteFile("rows.txt", "Nr Name\n")));
            Assert.Equal(new[] { "Nr ", "Name" }, fixedWidth.GetSchema(new[] { 3, 4 })["rows"]);
            Assert.Null(fixedWidth.GetSchema(new[] { 3, 3 }));

            var statement = DataProxyHelper.GetFullSqlStatement("ip_PersonSelect", CommandType.StoredProcedure, new List<IDataParameter>
            {
                new DataParameter("Name", "O'Neil"), new DataParameter("IsActive", true), new DataParameter("Since", new DateTime(2024, 2, 3, 4, 5, 6)), new DataParameter("Id", null)
            });
            Assert.Equal(new[] { "EXEC ip_PersonSelect", "  @Name = 'O''Neil',", "  @IsActive = 1,", "  @Since = '20240203 04:05:06',", "  @Id = NULL" }, statement.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));
        }
    }
}
