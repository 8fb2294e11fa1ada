namespace Ixledor.Dramevio.Wpf.Core.Lib.Arguments
{
    /// <summary>
    /// What the dialog service is given to request a record's deletion.
    /// </summary>
    public class RecordDeleteRequestArgs
    {
    }
}
