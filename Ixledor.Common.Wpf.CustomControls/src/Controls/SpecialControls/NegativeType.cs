/*
 * Two-value choice: False is 0, the default, and Exclude is 1.
 */
namespace Ixledor.Common.Wpf.CustomControls.Controls.SpecialControls
{
    public enum NegativeType
    {
        False = 0,

        Exclude = 1,
    }
}
