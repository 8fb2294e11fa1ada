namespace Ixledor.Dramevio.Wpf.Core.Lib.Arguments
{
    /// <summary>
    /// What the dialog service is given to select keyword search criteria.
    /// </summary>
    public class KeywordSearchArgs
    {
    }
}
