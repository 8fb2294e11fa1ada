using System;

namespace Ixledor.Common.Interfaces.DataAccessObjects
{
    public interface IProxyExecutionTrace
    {
        bool IsSaved { get; set; }

        event EventHandler Saved;
    }
}
