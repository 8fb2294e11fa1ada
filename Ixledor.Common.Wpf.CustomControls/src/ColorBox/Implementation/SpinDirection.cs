/*
 * Direction of one spin step: Increase is 0, Decrease is 1.
 */
namespace ColorBox.Implementation
{
    internal enum SpinDirection
    {
        Increase = 0,
        Decrease = 1
    }
}
