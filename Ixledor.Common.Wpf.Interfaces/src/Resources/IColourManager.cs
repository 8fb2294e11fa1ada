/*
 * Looks up a WPF Media Color either by a colour name or by a brush key name.
 */
namespace Ixledor.Common.Wpf.Interfaces.Resources
{
    public interface IColourManager
    {
        System.Windows.Media.Color GetColourByName(string name);

        System.Windows.Media.Color GetColourByBrushKeyName(string name);
    }
}
