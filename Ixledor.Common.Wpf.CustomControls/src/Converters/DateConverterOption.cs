/*
 * Date test options numbered 0 to 3, including IsNull for a missing date.
 */
namespace Ixledor.Common.Wpf.CustomControls.Converters
{
    public enum DateConverterOption
    {
        IsToday = 0,

        IsPast = 1,

        IsFuture = 2,

        IsNull = 3
    }
}
