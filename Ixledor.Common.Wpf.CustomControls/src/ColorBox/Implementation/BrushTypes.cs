/*
 * Brush kinds as plain values 0 to 3, with None as 0.
 */
namespace ColorBox.Implementation
{
    internal enum BrushTypes
    {
        None = 0x0000,
        Solid = 0x0001,
        Linear = 0x0002,
        Radial = 0x0003
    }
}
