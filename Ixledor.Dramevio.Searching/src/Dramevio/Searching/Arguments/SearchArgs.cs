namespace Ixledor.Dramevio.Searching.Arguments
{
    /// <summary>
    /// What a record search management view model was opened with.
    /// </summary>
    public class SearchArgs
    {
    }
}
