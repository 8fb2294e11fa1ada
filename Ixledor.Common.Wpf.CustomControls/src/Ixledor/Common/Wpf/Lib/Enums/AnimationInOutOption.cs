/*
 * In/Out option: In is 0 (the default), Out is 1.
 */
namespace Ixledor.Common.Wpf.Lib.Enums
{
    public enum AnimationInOutOption
    {
        In = 0,

        Out = 1
    }
}
