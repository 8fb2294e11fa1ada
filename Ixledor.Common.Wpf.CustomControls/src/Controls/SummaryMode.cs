/*
 * Values start at 1, so a default-initialised field (0) matches neither member.
 */
namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public enum SummaryMode
    {
        NumberOfItems = 1,
        EnumerationOfItems = 2
    }
}
