/*
 * Note contract built directly on IBaseObjectEntryItem. It redeclares only Body, Categories and
 * GetInspector.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface INoteItem : IBaseObjectEntryItem
    {
        string Body { get; set; }
        string Categories { get; set; }
        IInspector GetInspector { get; }
    }
}
