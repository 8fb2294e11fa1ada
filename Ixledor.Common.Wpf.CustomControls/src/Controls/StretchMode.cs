/*
 * Stretch choices: None 0 (the default), All 1, ExceptLastLine 2.
 */
namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public enum StretchMode
    {
        None = 0x0000,
        All = 0x0001,
        ExceptLastLine = 0x0002,
    }
}
