using Ixledor.Common.Wpf.Interfaces.Services.Dialog;
using Ixledor.Dramevio.Wpf.Core.Lib.Arguments;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.Services.Dialog
{
    /// <summary> Manages the dialogs used for entering keywords. </summary>
    public interface IKeywordDialogService : IBaseDialogService
    {
        /// <summary> Opens a dialog to select the keywords. </summary>
        /// <param name="args"> The arguments. </param>
        bool SelectSearchCriteria(KeywordSearchArgs args);
    }
}
