/*
 * Declares the settable options and the chosen colour for a colour dialog, with the colour held as
 * a WPF Media Color.
 */
namespace Ixledor.Common.Wpf.Interfaces.Arguments
{
    public interface IColourDialogArgs
    {
        bool AllowFullOpen { get; set; }

        bool AnyColour { get; set; }

        System.Windows.Media.Color Colour { get; set; }

        bool FullOpen { get; set; }

        bool ShowHelp { get; set; }

        bool SolidColourOnly { get; set; }
    }
}
