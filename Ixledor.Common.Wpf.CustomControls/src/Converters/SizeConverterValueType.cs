/*
 * Whether a size is a percentage (0, the default) or an absolute value.
 */
namespace Ixledor.Common.Wpf.CustomControls.Converters
{
    public enum SizeConverterValueType
    {
        Percentage,

        Value
    }
}
