/*
 * Hex colour constants grouped roughly by hue, with brand colours for external sites kept in a
 * nested SocialMedia class. Every member is const, so its value is copied into each referencing
 * assembly at compile time, and changing a value needs those assemblies rebuilt before they see
 * it.
 */
namespace Ixledor.Common.Wpf.Resources.ResourceKeys
{
	/// <summary>
	/// Hex RGB colours, 0xRRGGBB with no alpha byte. Some names, such as MidnightBlue,
	/// AluminiumGrey, MetalGrey and BasilGreen, also appear in IxledorColourRgb with different
	/// values, so the class name chosen decides the colour.
	/// </summary>
	public static class IxledorColoursRgb
	{
		/// <summary>
		/// Being nested, these names stay apart from the palette names below and are reached as
		/// IxledorColoursRgb.SocialMedia.LinkedIn and similar.
		/// </summary>
		public static class SocialMedia
		{
			public const int CvLibrary = 0x003777;
			public const int Indeed = 0x2164F4;
			/// <summary>
			/// Holds the same number as AzureBlue further down, 0x6194FD, so the two compare equal.
			/// </summary>
			public const int DramevioIxledorSystems = 0x6194FD;
			public const int LinkedIn = 0x0077B5;
			public const int Monster = 0x632D8F;
			public const int Reed = 0x1A5DAD;
			public const int Totaljobs = 0x66BD00;
			public const int Xing = 0x026466;
		}

		public const int Black = 0;
		/// <summary>
		/// Reading a value: OnyxBlack 0x232B32 splits into red 0x23, green 0x2B and blue 0x32, most
		/// significant byte first.
		/// </summary>
		public const int OnyxBlack = 0x232B32;
		public const int CharcoalDarkGrey = 0x414141;
		public const int CharcoalGrey = 0x34404E;
		public const int SpaceGrey = 0x4A5A6F;
		public const int TarmacGrey = 0x4F6177;
		public const int MarengoGrey = 0x516379;
		public const int ArsenicGrey = 0x607486;
		public const int SlateGrey = 0x6C8BA4;
		public const int SlateGrey2 = 0x728290;
		public const int MetalGrey = 0x97A7B9;
		public const int CadetGrey = 0x9BAAB7;
		public const int AluminiumGrey = 0xBDC7D2;
		public const int LightGrey = 0xD9DFE6;
		public const int CreamGrey = 0xC5C7CD;
		public const int BeigeGrey = 0xF1F3F5;
		public const int OffWhite = 0xF2F3F4;
		/// <summary>
		/// TransparentWhite and TransparentBlue carry no alpha byte like every value here, so as
		/// stored they are opaque near-white and pale-blue numbers.
		/// </summary>
		public const int TransparentWhite = 0xF7F8F9;
		public const int White = 0xFFFFFF;

		public const int MidnightBlue = 0x2D4760;
		public const int GalaxyBlue = 0x336786;
		public const int GlaucousBlue = 0x3D6083;
		public const int OceanBlue = 0x496DC2;
		public const int CobaltBlue = 0x537BDB;
		public const int AzureBlue = 0x6194FD;
		public const int AquaBlue = 0x17ABCA;

		public const int WashedBlue = 0x58A7C9;
		public const int BabyBlue = 0xC8DCFB;
		public const int PaleBlue = 0xD6E4FC;
		public const int TransparentBlue = 0xEBF3FC;
		public const int SubmarineBlue = 0xB7BDC3;

		public const int CrimsonRed = 0xF03E46;
		public const int BloodRed = 0xDC555C;
		public const int RusticRed = 0xC16275;
		public const int FadedRed = 0xDE7076;

		public const int PumpkinOrange = 0xF4982B;
		public const int PortlandOrange = 0xFCA773;
		public const int SunflowerYellow = 0xFDBF17;
		public const int SaffronYellow = 0xFBB755;

		public const int PineGreen = 0x1E7C7E;
		public const int BasilGreen = 0x4DC292;
		public const int LimeGreen = 0x31D271;
		public const int SpringGreen = 0xADE7D1;

		public const int PhloxPurple = 0xAA71F8;
		public const int LavenderPurple = 0x9276B8;
		public const int MulberryPurple = 0xB768A2;
		public const int MexicanPink = 0xD96FC9;
		public const int SalmonPink = 0xFF9EA3;
	}
}
