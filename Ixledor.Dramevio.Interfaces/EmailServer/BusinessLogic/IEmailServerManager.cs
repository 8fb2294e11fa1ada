using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.EmailServer.BusinessLogic
{
    public interface IEmailServerManager : IBaseBusinessObjectManager<IEmailServer>
    {
            IEmailServer SelectDefault();
}
}
