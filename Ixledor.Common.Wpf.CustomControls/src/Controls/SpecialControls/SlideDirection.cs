/*
 * Four slide directions numbered 0 to 3, plus Fade as 4; RightToLeft is the default.
 */
namespace Ixledor.Common.Wpf.CustomControls.Controls.SpecialControls
{
    public enum SlideDirection
    {
        RightToLeft = 0,
        LeftToRight = 1,
        TopToBottom = 2,
        BottomToTop = 3,
        Fade = 4
    }
}
