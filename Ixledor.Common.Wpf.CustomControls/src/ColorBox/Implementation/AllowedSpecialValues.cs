/*
 * Bit values for special doubles: AnyInfinity is 2 | 4 = 6, and Any is 1 | 2 | 4 = 7.
 */
namespace ColorBox.Implementation
{
    internal enum AllowedSpecialValues
    {
        None = 0x0000,
        NaN = 0x0001,
        PositiveInfinity = 0x0002,
        NegativeInfinity = 0x0004,
        AnyInfinity = 0x0006,
        Any = 0x0007
    }
}
