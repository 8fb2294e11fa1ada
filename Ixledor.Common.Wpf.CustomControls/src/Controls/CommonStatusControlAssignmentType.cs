/*
 * Three cases for true, false and null values, implicitly numbered 0 to 2.
 */
namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public enum CommonStatusControlAssignmentType
    {
        TrueValue,
        FalseValue,
        NullValue
    }
}
