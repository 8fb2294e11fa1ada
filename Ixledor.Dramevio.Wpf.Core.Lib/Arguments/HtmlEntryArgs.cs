namespace Ixledor.Dramevio.Wpf.Core.Lib.Arguments
{
    /// <summary>
    /// What the dialog service is given to update HTML text.
    /// </summary>
    public class HtmlEntryArgs
    {
    }
}
