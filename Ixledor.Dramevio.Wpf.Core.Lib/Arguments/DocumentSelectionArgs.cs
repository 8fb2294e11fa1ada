namespace Ixledor.Dramevio.Wpf.Core.Lib.Arguments
{
    /// <summary>
    /// What the dialog service is given to select an attachment.
    /// </summary>
    public class DocumentSelectionArgs
    {
    }
}
