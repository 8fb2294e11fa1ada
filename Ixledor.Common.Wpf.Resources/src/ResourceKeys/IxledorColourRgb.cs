/*
 * Integer colour constants for the palette. The solid colours are 0xRRGGBB values written in
 * decimal: White, 16777215, is 0xFFFFFF, and Black is 0. Below them are two five-step series in
 * hex whose top byte changes while the low 24 bits stay fixed, black for Dimmer and white for
 * Highlighter.
 */
namespace Ixledor.Common.Wpf.Resources.ResourceKeys {
	public static class IxledorColourRgb {
		public const int ObsidianGrey = 1842466;
		public const int SableGrey = 3158585;
		public const int DoveGrey = 6054000;
		public const int MetalGrey = 10199210;
		public const int AluminiumGrey = 12830412;
		public const int SmokeGrey = 14409184;
		public const int CloudGrey = 15593199;
		public const int IceWhiteGrey = 16251129;
		public const int AstroBlue = 6784255;
		public const int CozumelBlue = 4765380;
		public const int BasilGreen = 838257;
		public const int ImperialRed = 16604259;
		public const int PapayaOrange = 16748074;
		public const int MarigoldYellow = 16627804;
		public const int WisteriaPurple = 11104760;
		public const int DamsonPurple = 12019874;
		public const int AlabamaPink = 14249929;
		public const int Black = 0;
		public const int White = 16777215;
		public const int MidnightBlue = 2967392;

		/// <summary>
		/// The top byte climbs 0x04, 0x08, 0x16, 0x24, 0x32. These are hex, so Medium is 22 and
		/// Maximum is 50 in decimal, not 16 and 32.
		/// </summary>
		public const int DimmerMinimum = 0x04000000;
		public const int DimmerLow = 0x08000000;
		public const int DimmerMedium = 0x16000000;
		public const int DimmerHigh = 0x24000000;
		public const int DimmerMaximum = 0x32000000;
		public const int HighlighterMinimum = 0x04FFFFFF;
		public const int HighlighterLow = 0x08FFFFFF;
		public const int HighlighterMedium = 0x16FFFFFF;
		public const int HighlighterHigh = 0x24FFFFFF;
		public const int HighlighterMaximum = 0x32FFFFFF;


	}
}
