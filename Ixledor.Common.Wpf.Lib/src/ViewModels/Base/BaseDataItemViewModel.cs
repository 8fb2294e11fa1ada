/*
 * Empty generic base with the same manager and business-object constraints as the other data-item
 * view models; it holds no state.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    public abstract class BaseDataItemViewModel<TInterface, TManagerInterface>
        where TManagerInterface : class, IBaseBusinessObjectManager<TInterface>
        where TInterface : class, ICommonBusinessObject
    {
        protected BaseDataItemViewModel()
        {

        }
    }
}
