/*
 * Closable view model for a dialog that adds no state or behaviour to its base.
 */
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Dialog {
    public class OpenAiNotConfiguredViewModel : BaseClosableViewModel {
        public OpenAiNotConfiguredViewModel() { }
    }
}
