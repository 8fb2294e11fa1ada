using System;

namespace Ixledor.Common.Interfaces.BusinessObjects
{
    public interface IBasePropertyChangedObject
    {
        event EventHandler Changed;
    }
}
