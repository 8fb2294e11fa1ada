/*
 * Fade direction: In is 0 (the default), Out is 1.
 */
namespace Ixledor.Common.Wpf.CustomControls.Helpers.Animation
{
    public enum FadeInOutOption
    {
        In = 0,

        Out = 1,
    }
}
