/*
 * Declares a dialog service whose single UpdateHtml call takes HtmlEntryArgs and returns a bool.
 */
using Ixledor.Common.Wpf.Interfaces.Services.Dialog;
using Ixledor.Dramevio.Wpf.Core.Lib.Arguments;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.Services.Dialog
{
    public interface IHtmlEntryDialogService : IBaseDialogService
    {
        bool UpdateHtml(HtmlEntryArgs args);
    }
}
