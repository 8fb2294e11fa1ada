namespace Ixledor.Dramevio.Wpf.Core.Lib.Arguments
{
    /// <summary>
    /// What the dialog service is given to select a document.
    /// </summary>
    public class DocumentArgs
    {
    }
}
