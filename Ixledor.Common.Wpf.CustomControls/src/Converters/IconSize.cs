/*
 * Two icon sizes: Small (0, the default) and Large (1).
 */
namespace Ixledor.Common.Wpf.CustomControls.Converters
{
    public enum IconSize
    {
        Small,

        Large 
    }
}
