/*
 * Non-generic form of the selectable item wrapper with object as its content type, adding no
 * members.
 */
using System.Runtime.CompilerServices;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Wpf.Interfaces.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    public class BaseSelectableItemViewModel : BaseSelectableItemViewModel<object>
    {

    }
}
