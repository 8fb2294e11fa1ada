/*
 * Each value equals its pixel size, so (int)Size24Px is 24; Undefined is 0, and 06 and 08 are
 * ordinary decimal literals.
 */
namespace Ixledor.Common.Wpf.CustomControls.Enums
{
    public enum IxledorIconSize
    {
        Undefined = 0,
        Size6Px = 06,
        Size8Px = 08,
        Size10Px = 10,
        Size12Px = 12,
        Size14Px = 14,
        Size16Px = 16,
        Size18Px = 18,
        Size20Px = 20,
        Size22Px = 22,
        Size24Px = 24,
        Size28Px = 28,
        Size32Px = 32,
        Size40Px = 40,

        Size50Px = 50,
        Size60Px = 60,
        Size64Px = 64,
        Size120Px = 120
    }
}
