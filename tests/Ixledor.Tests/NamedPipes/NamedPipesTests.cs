using System;
using System.Collections.Concurrent;
using Ixledor.Dramevio.BusinessObjects.NamedPipes;
using Ixledor.Dramevio.Common.NamedPipes.Lib.BusinessLogic;
using Ixledor.Dramevio.Interfaces.NamedPipes.BusinessObjects;
using Ixledor.Dramevio.Lib.NamedPipes;
using Xunit;

namespace Ixledor.Tests.NamedPipes
{
    public class NamedPipesTests
    {
        [Fact]
        public void ClientMessagesReachTheLauncherServerAsProgressAndCommand()
        {
            var userName = Guid.NewGuid().ToString("N");
            var progress = new BlockingCollection<string>();
            var commands = new BlockingCollection<ApplicationCommandType>();

            // The launcher listens as it does in OnLogin; the main application sends to the launcher.
            using (var server = new DramevioNamedPipeServer(DramevioNamedPipeTarget.DramevioManagementUtility, userName, true))
            using (var client = new DramevioNamedPipeClient(DramevioNamedPipeTarget.DramevioLauncher, userName, false))
            {
                server.LoginProgressMessage += progress.Add;
                server.ApplicationCommand += commands.Add;

                Assert.True(client.SendLoginProgressMessage("Loading settings"));
                Assert.True(client.SendApplicationCommand(ApplicationCommandType.DialogClosed));

                Assert.True(progress.TryTake(out var message, 5000));
                Assert.Equal("Loading settings", message);
                Assert.True(commands.TryTake(out var command, 5000));
                Assert.Equal(ApplicationCommandType.DialogClosed, command);
            }
        }

        [Fact]
        public void ANewEmailNotificationReachesTheServersNewEmailHandler()
        {
            var userName = Guid.NewGuid().ToString("N");
            var emails = new BlockingCollection<INewEmailIpcNotification>();

            using (var server = new DramevioNamedPipeServer(DramevioNamedPipeTarget.Dramevio, userName, true))
            using (var client = new DramevioNamedPipeClient(DramevioNamedPipeTarget.Dramevio, userName, false))
            {
                server.NewEmail += emails.Add;

                Assert.True(client.SendNewEmailNotification(new NewEmailIpcNotification { Subject = "Interview on Monday", EntryId = "E1" }));

                Assert.True(emails.TryTake(out var email, 5000));
                Assert.Equal(("Interview on Monday", "E1"), (((NewEmailIpcNotification)email).Subject, ((NewEmailIpcNotification)email).EntryId));
            }
        }

        [Fact]
        public void ClientWithoutServerReportsTheMessageUnsent()
        {
            using (var client = new DramevioNamedPipeClient(DramevioNamedPipeTarget.Dramevio, Guid.NewGuid().ToString("N"), false))
            {
                Assert.False(client.SendLoginProgressMessage("nobody listens"));
            }
        }
    }
}
