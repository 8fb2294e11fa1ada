/*
 * Tells a file path (0) apart from a directory path (1).
 */
namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public enum PathType
    {
        File,

        Directory
    }
}
