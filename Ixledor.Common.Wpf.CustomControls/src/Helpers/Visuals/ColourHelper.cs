using System.Windows.Media;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.Visuals
{
    public static class ColourHelper
    {
        /// <summary>
        /// A colour stored as an integer 0xAARRGGBB; an alpha of 0 counts as opaque, so 0xRRGGBB
        /// values give the colour they name.
        /// </summary>
        public static Color IntToColour(int colour)
        {
            var alpha = (byte) (colour >> 24);

            return Color.FromArgb(alpha == 0 ? (byte) 255 : alpha, (byte) (colour >> 16), (byte) (colour >> 8), (byte) colour);
        }
    }
}
