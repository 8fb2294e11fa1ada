/*
 * String checks numbered 0 to 3: null or empty, minimum length, maximum length, or a length range.
 */
namespace Ixledor.Common.Wpf.CustomControls.Converters
{
    public enum StringValueConvertionOption
    {
        IsNullOrEmpty = 0,

        MinimumLength = 1,

        MaximumLength = 2,

        LengthRange = 3
    }
}
