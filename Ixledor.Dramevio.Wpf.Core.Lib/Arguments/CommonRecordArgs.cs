namespace Ixledor.Dramevio.Wpf.Core.Lib.Arguments
{
    /// <summary>
    /// What the dialog service is given to select a record.
    /// </summary>
    public class CommonRecordArgs
    {
    }
}
