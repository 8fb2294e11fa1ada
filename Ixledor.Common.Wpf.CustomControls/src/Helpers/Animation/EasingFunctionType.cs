/*
 * Easing choices: None 0 (the default), Cubic 1, Elastic 2.
 */
namespace Ixledor.Common.Wpf.CustomControls.Helpers.Animation
{
    public enum EasingFunctionType
    {
        None = 0,

        Cubic = 1,

        Elastic = 2
    }
}
