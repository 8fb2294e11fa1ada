using System;
using System.Collections.Concurrent;
using Ixledor.Dramevio.Common.NamedPipes.Lib.BusinessLogic;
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
        public void ClientWithoutServerReportsTheMessageUnsent()
        {
            using (var client = new DramevioNamedPipeClient(DramevioNamedPipeTarget.Dramevio, Guid.NewGuid().ToString("N"), false))
            {
                Assert.False(client.SendLoginProgressMessage("nobody listens"));
            }
        }
    }
}
