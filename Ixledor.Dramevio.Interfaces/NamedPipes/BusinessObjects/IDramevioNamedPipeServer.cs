namespace Ixledor.Dramevio.Interfaces.NamedPipes.BusinessObjects
{
    public interface IDramevioNamedPipeServer
    {
        event LoginProgressMessageDelegate LoginProgressMessage;

        event ApplicationCommandDelegate ApplicationCommand;
    }
}
