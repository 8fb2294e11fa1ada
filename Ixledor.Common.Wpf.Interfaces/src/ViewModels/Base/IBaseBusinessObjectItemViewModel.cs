using Ixledor.Common.Interfaces.BusinessObjects;
using System.Linq;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels.Base
{
    /// <summary>
    /// Views that require to be created for specific item types can adhere to this interface. so that
    /// there is no view or any other layer doing translation from the entity or object type. 
    /// </summary>
    public interface IBaseBusinessObjectItemViewModel : IBaseViewModel
    {
        /// <summary>
        /// Re-reads the displayed values from the current item.
        /// </summary>
        void Refresh();

        void SetItem(ICommonBusinessObject item);
    }
}
