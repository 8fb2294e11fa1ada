/*
 * Which spin directions are allowed: None 0, Increase 1, Decrease 2.
 */
namespace ColorBox.Implementation
{
    internal enum ValidSpinDirections
    {
        None = 0,
        Increase = 1,
        Decrease = 2
    }
}
