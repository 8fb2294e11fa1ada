using Ixledor.Common.Interfaces.DataAccessObjects;

namespace Ixledor.Common.Interfaces.BusinessLogic
{
    public interface IProxyExecutionTraceManager
    {
        bool AddItem(IProxyExecutionTrace traceItem);

        bool IsActive { get; set; }
    }
}
