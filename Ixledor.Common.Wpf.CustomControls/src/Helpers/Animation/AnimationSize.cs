/*
 * Which dimension is animated: Width is 0, Height is 1.
 */
namespace Ixledor.Common.Wpf.CustomControls.Helpers.Animation
{
    public enum AnimationSize
    {
        Width = 0,
        Height = 1
    }
}
