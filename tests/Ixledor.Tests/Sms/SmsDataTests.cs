using System;
using System.Data;
using System.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.DependencyResolver;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Sms.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.MessageQueue;
using Xunit;

namespace Ixledor.Tests.Sms
{
    [Collection("The program's static proxy and container")]
    public class SmsDataTests
    {
        [Fact]
        public void MessagesAreStoredWithTheirRecipientsAndAnIncomingOneIsLinkedByTheProvidersRules()
        {
            using (var database = new LoggedOnDatabase())
            {
                database.Table("SmsProviderConfiguration", ("SmsProvider", typeof(byte)), ("Name", typeof(string)), ("Configuration", typeof(string)))
                    .Rows.Add(null, (byte)SmsProvider.Dramevio, "Texts", "{\"Provider\":6,\"ApiKey\":\"k1\",\"UserAssociationDays\":3,\"IsDefaultRecipientsAllLive\":false,\"DefaultRecipientUserIdList\":[7,8],\"AutoAddComment\":true}");
                // The provider configurations and the phone number the main application registers.
                IoC.Register<ISmsProviderConfigurationManager>(new SmsProviderConfigurationManager((IDataProxy)null));
                IoC.Register<IIxledorPhoneNumber, IxledorPhoneNumber>(LifetimeType.Transient);
                var sms = new SmsMessageSuperManager(new GlobalSettingManager());

                Assert.True(sms.AddIncomingSmsMessage("07700 900123", DateTime.Now, "Yes, 10am suits", 7));
                var linked = database.Database.Calls.Single(c => c.Text == "ip_SmsMessageRecordLinkUserInsert").Parameters;
                Assert.Equal((1, 3, false, "7,8", true), (linked["SmsMessageId"], linked["UserAssociationDays"], linked["IsDefaultRecipientsAllLive"], linked["DefaultRecipientUserIdList"], linked["AutoAddComments"]));
                Assert.ThrowsAny<Exception>(() => sms.AddIncomingSmsMessage("", DateTime.Now, "No number", 7));

                var reply = new SmsMessage { MessageText = "See you at 10", MessageQueueDirection = MessageQueueDirection.Outbound, SmsProviderConfigurationId = sms.SmsProviderConfigId, SenderTableId = DramevioTableId.User, SenderRecordId = 7 };
                Assert.True(sms.SendSmsMessage(reply, new SmsMessageRecordLink { RecipientNumber = "07700 900123", RecipientTableId = DramevioTableId.CompanyContacts, RecipientRecordId = 21, RecipientFirstName = "Bob", RecipientLastName = "Smith", CommunicationId = 4, SmsState = SmsState.Sent }));
                var link = new SmsMessageRecordLinkManager((IUserProxy)null, null).Select(1).Single();
                Assert.Equal((2, SmsState.Sent), (link.SmsMessageId, link.SmsState));
                Assert.True(sms.MarkMessageAsUnread(link, 8));
                Assert.Equal((int)SmsState.New, database.Database.Tables.Tables["SmsMessageRecordLink"].Rows[0]["SmsState"]);

                var messages = database.Database.Tables.Tables["SmsMessage"].Rows.Cast<DataRow>();
                Assert.Equal(new[] { (MessageQueueDirection.Inbound, 1), (MessageQueueDirection.Outbound, 1) }, messages.Select(m => ((MessageQueueDirection)(byte)m["MessageQueueDirection"], (int)m["SmsProviderConfigurationId"])));
            }
        }
    }
}
