using Ixledor.Dramevio.Lib.NamedPipes;

namespace Ixledor.Dramevio.Interfaces.NamedPipes.BusinessObjects
{
    public interface IDramevioNamedPipeClient
    {
        bool SendNewEmailNotification(INewEmailIpcNotification newEmailIpcNotification);

        bool SendLoginProgressMessage(string message);

        bool SendApplicationCommand(ApplicationCommandType command);
    }
}
