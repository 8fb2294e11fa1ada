using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using Xunit;

namespace Ixledor.Tests.Communications
{
    [Collection("The program's static proxy and container")]
    public class CommunicationsDataTests
    {
        [Fact]
        public void EachRecordKeepsOneDefaultOfEachTypeFromTheMethodsOfItsTableAndReadsThemBack()
        {
            using (var database = new LoggedOnDatabase())
            {
                var methods = database.Table("CommunicationMethod", ("Name", typeof(string)), ("RecordType", typeof(byte)), ("SystemType", typeof(byte)), ("RecordStatus", typeof(byte)));
                methods.Rows.Add(null, "Email", (byte)CommunicationMethodRecordType.Email, (byte)0, (byte)RecordStatus.Active);
                methods.Rows.Add(null, "Office", (byte)CommunicationMethodRecordType.Telephone, (byte)0, (byte)RecordStatus.Active);
                methods.Rows.Add(null, "Fax", (byte)CommunicationMethodRecordType.Telephone, (byte)0, (byte)RecordStatus.Archived);
                methods.Rows.Add(null, "Pager", (byte)CommunicationMethodRecordType.Telephone, (byte)0, (byte)RecordStatus.Active);
                var associations = database.Table("RecordTableAssociation", ("TableId", typeof(int)), ("RecordId", typeof(int)), ("AssociatedTableId", typeof(int)));
                foreach (var methodId in new[] { 1, 2, 3 })
                    associations.Rows.Add(null, (int)DramevioTableId.CommunicationMethod, methodId, (int)DramevioTableId.Company);
                // The record-table associations the main application shares through the container.
                IoC.Register<IRecordTableAssociationManager>(new RecordTableAssociationManager((IDataProxy)null));

                var communications = new CommunicationSuperManager((IUserProxy)null, null);
                communications.CheckMethodsLoaded(DramevioTableId.Company);
                Assert.Equal(new[] { "Office" }, communications.GetMethodsForTableIdAndRecordType(DramevioTableId.Company, CommunicationMethodRecordType.Telephone).Select(m => m.Name));

                var contacts = (CommunicationManager)communications.CommunicationManager;
                Assert.True(contacts.CommitCommunication(DramevioTableId.Company, 5, 2, CommunicationMethodRecordType.Telephone, CommunicationMethodSystemType.Undefined, "01234 567890"));
                Assert.True(contacts.CommitCommunication(DramevioTableId.Company, 5, 1, CommunicationMethodRecordType.Email, CommunicationMethodSystemType.Undefined, "info@acme.test"));
                // A new address replaces the company's default e-mail.
                Assert.True(contacts.CommitCommunication(DramevioTableId.Company, 5, 1, CommunicationMethodRecordType.Email, CommunicationMethodSystemType.Undefined, "sales@acme.test"));
                Assert.Equal(("sales@acme.test", "01234 567890"), (contacts.DefaultEmail, contacts.DefaultTelephone));
                Assert.True(contacts.CommitCommunication(DramevioTableId.Company, 6, 1, CommunicationMethodRecordType.Email, CommunicationMethodSystemType.Undefined, "info@globex.test"));
                var sent = database.Database.Calls.Count;
                Assert.ThrowsAny<Exception>(() => contacts.CommitCommunication(DramevioTableId.Company, 7, 1, CommunicationMethodRecordType.Email, CommunicationMethodSystemType.Undefined, "not an address"));
                Assert.Equal(sent, database.Database.Calls.Count);

                // Stored with the search content the database searches: reversed, for "ends with".
                var stored = database.Database.Tables.Tables["Communication"].Rows.Cast<DataRow>().Select(c => ((string)c["Content"], (string)c["SearchContent"]));
                Assert.Equal(new[] { ("01234 567890", "0987654321"), ("sales@acme.test", "tset.emca@selas"), ("info@globex.test", "tset.xebolg@ofni") }, stored);
                // Each record's communications are read back for it.
                var readBack = new CommunicationManager((IUserProxy)null, null);
                Assert.Equal(new[] { "01234 567890", "sales@acme.test" }, readBack.Select(DramevioTableId.Company, 5).Select(c => c.Content));
                Assert.Equal(new[] { "info@globex.test" }, readBack.Select(DramevioTableId.Company, 6).Select(c => c.Content));
            }
        }

        [Fact]
        public void AnAddressMatchesItselfAndAWebAddressItsSubDomainButNoLongerAddress()
        {
            var items = new ICommunication[]
            {
                new Communication { RecordType = CommunicationMethodRecordType.Email, Content = "ajohn@acme.test" },
                new Communication { RecordType = CommunicationMethodRecordType.Email, Content = "John@acme.test" },
                new Communication { RecordType = CommunicationMethodRecordType.WebAddress, Content = "https://www.myacme.test" },
                new Communication { RecordType = CommunicationMethodRecordType.WebAddress, Content = "https://www.acme.test/jobs" }
            };

            Assert.Same(items[1], CommunicationHelper.GetFirstMatchingItem(items, "john@acme.test"));
            Assert.Same(items[3], CommunicationHelper.GetFirstMatchingItem(items, "acme.test"));
        }

        [Fact]
        public void AContactMethodLinkedToOneRecordCanBeLinkedOnceToAnother()
        {
            using (var database = new LoggedOnDatabase())
            {
                database.Table("CommunicationLink", ("CommunicationId", typeof(int)), ("TableId", typeof(int)), ("RecordId", typeof(int)));
                var links = new CommunicationLinkManager((IUserProxy)null, null);
                Assert.True(links.AddRecordLink(new CommunicationLink { TableId = DramevioTableId.Company, RecordId = 5, CommunicationId = 1 }));
                Assert.True(links.AddRecordLink(new CommunicationLink { TableId = DramevioTableId.Company, RecordId = 6, CommunicationId = 1 }));
                Assert.False(links.AddRecordLink(new CommunicationLink { TableId = DramevioTableId.Company, RecordId = 6, CommunicationId = 1 }));
            }
        }

        [Fact]
        public void AddingACommunicationStoresALinkToEachOfItsRecords()
        {
            using (var database = new LoggedOnDatabase())
            {
                var stored = database.Table("CommunicationLink", ("CommunicationId", typeof(int)), ("TableId", typeof(int)), ("RecordId", typeof(int)), ("IsDefaultBaseType", typeof(bool)));
                IoC.Register<IRecordTableAssociationManager>(new RecordTableAssociationManager((IDataProxy)null));
                var communications = new CommunicationSuperManager((IUserProxy)null, null);
                var communication = new Communication { CommunicationMethodId = 1, RecordType = CommunicationMethodRecordType.Email, Content = "info@acme.test" };
                Assert.True(communications.AddCommunication(communication, new List<ITableRecordId> { new TableRecordId(DramevioTableId.Company, 5) { IsPrimary = true }, new TableRecordId(DramevioTableId.CompanyContact, 8) }));

                var id = (int)database.Database.Tables.Tables["Communication"].Rows[0]["Id"];
                Assert.Equal(new[] { (id, (int)DramevioTableId.Company, 5, true), (id, (int)DramevioTableId.CompanyContact, 8, false) },
                    stored.Rows.Cast<DataRow>().Select(l => ((int)l["CommunicationId"], (int)l["TableId"], (int)l["RecordId"], (bool)l["IsDefaultBaseType"])));
            }
        }
    }
}
