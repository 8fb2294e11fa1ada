/*
 * Where content is placed: Top is 0, Left is 1.
 */
namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public enum DisplayContentPosition
    {
        Top = 0,

        Left = 1,
    }
}
