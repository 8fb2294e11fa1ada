/*
 * Highlight colour choices numbered 0 to 9, with White as the zero default for unset values.
 */
namespace Ixledor.Dramevio.Lib.Common
{
    public enum CvTextHighlightColour
    {
        White = 0,
        Green = 1,
        Blue = 2,
        Purple = 3,
        Red = 4,
        Orange = 5,
        DarkGrey = 6,
        Yellow = 7,
        Black = 8,
        Grey = 9
    }
}
