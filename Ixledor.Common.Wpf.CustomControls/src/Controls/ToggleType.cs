/*
 * Toggle kinds: RadioButton is 0 and the default, CheckBox is 1.
 */
namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public enum ToggleType
    {
        RadioButton = 0,
        CheckBox = 1,
    }
}
