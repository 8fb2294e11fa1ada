/*
 * Lists the comparisons a search test can apply, with None as the zero default.
 */
namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    public enum SearchTestOption
    {
        None = 0,

        Between = 1,

        GreaterThan = 2,

        LessThan = 3,

        StartsWith = 4,

        EndsWith = 5,

        Contains = 6,

        Equals = 7
    }
}
