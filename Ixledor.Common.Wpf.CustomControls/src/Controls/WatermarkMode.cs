/*
 * Three watermark modes, implicitly 0 to 2, with LostFocus as the default.
 */
namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public enum WatermarkMode
    {
        LostFocus,

        FirstCharacter,

        Custom
       
    }
}
