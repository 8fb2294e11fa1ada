using Ixledor.Common.Interfaces.DataAccessObjects;

namespace Ixledor.Common.Interfaces.BusinessObjects.Task
{
    public interface ITaskContext
    {
        IDataProxy DataProxy { get; }

        IUserProxy UserProxy { get; }
    }
}
