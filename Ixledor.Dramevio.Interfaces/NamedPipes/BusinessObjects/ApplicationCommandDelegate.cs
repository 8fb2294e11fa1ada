using Ixledor.Dramevio.Lib.NamedPipes;

namespace Ixledor.Dramevio.Interfaces.NamedPipes.BusinessObjects
{
    public delegate void ApplicationCommandDelegate(ApplicationCommandType command);
}
