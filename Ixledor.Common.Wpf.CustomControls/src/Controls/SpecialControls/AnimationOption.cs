/*
 * Two animation choices: SldeOutCloseUp is 0, RotateFlip is 1.
 */
namespace Ixledor.Common.Wpf.CustomControls.Controls.SpecialControls
{
    public enum AnimationOption
    {
        SldeOutCloseUp = 0,
        RotateFlip = 1,
    }
}
