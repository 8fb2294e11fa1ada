namespace Ixledor.Common.Wpf.Resources.ResourceKeys
{
	using System.Collections.Generic;
	using System.Windows.Media;

	/// <summary>
	///     Converts hex codes into XAML-compatible colour resources.
	/// </summary>
	public static class IxledorColours
	{
		#region static members

		/// <summary>
		/// Separate cache from IxledorColour, so the same code converted through each class is
		/// cached twice, once in each. The rules are the same: each code is keyed once and never
		/// evicted.
		/// </summary>
		private static IDictionary<int, Color> _ixledorColoursDictionary = new Dictionary<int, Color>();

		#endregion

		#region members

		/// <summary>
		///     Gets the value which represents none.
		/// </summary>
		public static Color None
		{
			get { return Colors.Transparent; }
		}

		#endregion

		#region methods

		/// <summary>
		///     Gets the colour value which represents the specified 32-bit unsigned integer.
		/// </summary>
		/// <param name="hexColour">The 32-bit unsigned integer.</param>
		/// <returns>The <see cref="Color" /> structure which represents the specified colour hex code.</returns>
		public static Color GetColourFromUInt32(int hexColour)
		{
			// Returning early on a hit guarantees that Add below is only reached for new codes.
			if (_ixledorColoursDictionary.ContainsKey(hexColour)) return _ixledorColoursDictionary[hexColour];
			
			// Alpha comes from the top byte. For example, 0x32ffffff gives opacity 50 and channels
			// 255, 255 and 255.
			byte opacity = (byte)((hexColour & 0xFF000000) >> 24);
			// For example, 0x0077b5 splits into red 0x00, green 0x77 and blue 0xB5. Its zero top
			// byte then triggers the opaque rule below.
			byte red = (byte)((hexColour & 0x00FF0000) >> 16);
			byte green = (byte)((hexColour & 0x0000FF00) >> 8);
			byte blue = (byte)(hexColour & 0x000000FF);

			// A zero alpha byte on any code other than 0 means "unspecified", and the colour is
			// made fully opaque. Codes whose top byte is non-zero keep their own alpha.
			if (opacity == 0 && hexColour != 0)
				opacity = 255;

			// The promoted alpha is what gets cached, so every call for a given code returns the
			// same Color.
			var colour = Color.FromArgb(opacity, red, green, blue);
			_ixledorColoursDictionary.Add(hexColour, colour);

			return colour;
		}

		#endregion

		#region members

		/// <summary>
		///     Black.
		/// </summary>
		public static Color Black
		{
			// Zero is the one code not promoted to opaque, so this returns the opaque black directly.
			get { return Colors.Black; }
		}

		/// <summary>
		///     Onyx.
		/// </summary>
		public static Color OnyxBlack
		{
			get { return GetColourFromUInt32(0x232B32); }
		}

		/// <summary>
		///     Charcoal Darkest Grey.
		/// </summary>
		public static Color CharcoalDarkGrey
		{
			get { return GetColourFromUInt32(0x414141); }
		}

		/// <summary>
		///     Charcoal Grey.
		/// </summary>
		public static Color CharcoalGrey
		{
			get { return GetColourFromUInt32(0x34404E); }
		}

		/// <summary>
		///     Deep Space Dark Grey.
		/// </summary>
		public static Color SpaceGrey
		{
			get { return GetColourFromUInt32(0x4A5A6F); }
		}

		/// <summary>
		///     Tarmac Grey.
		/// </summary>
		public static Color TarmacGrey
		{
			get { return GetColourFromUInt32(0x4F6177); }
		}

		/// <summary>
		///     Marengo Grey.
		/// </summary>
		public static Color MarengoGrey
		{
			get { return GetColourFromUInt32(0x516379); }
		}

		/// <summary>
		///     Arsenic Grey.
		/// </summary>
		public static Color ArsenicGrey
		{
			get { return GetColourFromUInt32(0x607486); }
		}

		/// <summary>
		///     Slate Grey.
		/// </summary>
		public static Color SlateGrey
		{
			get { return GetColourFromUInt32(0x6C8BA4); }
		}

		/// <summary>
		///     Slate Grey (2).
		/// </summary>
		public static Color SlateGrey2
		{
			get { return GetColourFromUInt32(0x728290); }
		}

		/// <summary>
		///     Metal Grey.
		/// </summary>
		public static Color MetalGrey
		{
			get { return GetColourFromUInt32(0x97A7B9); }
		}

		/// <summary>
		///     Cadet Grey.
		/// </summary>
		public static Color CadetGrey
		{
			get { return GetColourFromUInt32(0x9BAAB7); }
		}

		/// <summary>
		///     Aluminium Grey.
		/// </summary>
		public static Color AluminiumGrey
		{
			get { return GetColourFromUInt32(0xBDC7D2); }
		}

		/// <summary>
		///     Light Grey.
		/// </summary>
		public static Color LightGrey
		{
			get { return GetColourFromUInt32(0xD9DFE6); }
		}

		/// <summary>
		///     Cream Grey.
		/// </summary>
		public static Color CreamGrey
		{
			get { return GetColourFromUInt32(0xC5C7CD); }
		}

		/// <summary>
		///     Beige Grey.
		/// </summary>
		public static Color BeigeGrey
		{
			get { return GetColourFromUInt32(0xF1F3F5); }
		}

		/// <summary>
		///     Off White.
		/// </summary>
		public static Color OffWhite
		{
			get { return GetColourFromUInt32(0xF2F3F4); }
		}

		/// <summary>
		///     Transparent Grey.
		/// </summary>
		public static Color TransparentWhite
		{
			// This is a six-digit code, so it converts to an opaque colour with alpha 255.
			get { return GetColourFromUInt32(0xF7F8F9); }
		}

		/// <summary>
		///     White.
		/// </summary>
		public static Color White
		{
			get { return GetColourFromUInt32(0xffffff); }
		}

		/// <summary>
		///     Midnight Blue.
		/// </summary>
		public static Color MidnightBlue
		{
			get { return GetColourFromUInt32(0x2D4760); }
		}

		/// <summary>
		///     Galaxy Blue.
		/// </summary>
		public static Color GalaxyBlue
		{
			get { return GetColourFromUInt32(0x336786); }
		}

		/// <summary>
		///     Glaucous Blue.
		/// </summary>
		public static Color GlaucousBlue
		{
			get { return GetColourFromUInt32(0x3D6083); }
		}

		/// <summary>
		///     Ocean Blue.
		/// </summary>
		public static Color OceanBlue
		{
			get { return GetColourFromUInt32(0x496DC2); }
		}

		/// <summary>
		///     Cobalt Blue.
		/// </summary>
		public static Color CobaltBlue
		{
			get { return GetColourFromUInt32(0x537BDB); }
		}

		/// <summary>
		///     Azure Blue.
		/// </summary>
		public static Color AzureBlue
		{
			get { return GetColourFromUInt32(0x6194FD); }
		}

		/// <summary>
		///     Aqua Blue.
		/// </summary>
		public static Color AquaBlue
		{
			get { return GetColourFromUInt32(0x17ABCA); }
		}

		/// <summary>
		///     Washed Blue.
		/// </summary>
		public static Color WashedBlue
		{
			get { return GetColourFromUInt32(0x58A7C9); }
		}

		/// <summary>
		///     Baby Blue.
		/// </summary>
		public static Color BabyBlue
		{
			get { return GetColourFromUInt32(0xC8DCFB); }
		}

		/// <summary>
		///     Pale Blue.
		/// </summary>
		public static Color PaleBlue
		{
			get { return GetColourFromUInt32(0xD6E4FC); }
		}

		/// <summary>
		///     Transparent Blue.
		/// </summary>
		public static Color TransparentBlue
		{
			get { return GetColourFromUInt32(0xEBF3FC); }
		}

		/// <summary>
		///     Submarine Blue.
		/// </summary>
		public static Color SubmarineBlue
		{
			get { return GetColourFromUInt32(0xB7BDC3); }
		}

		/// <summary>
		///     Crimson Red.
		/// </summary>
		public static Color CrimsonRed
		{
			get { return GetColourFromUInt32(0xF03E46); }
		}

		/// <summary>
		///     Blood Red.
		/// </summary>
		public static Color BloodRed
		{
			get { return GetColourFromUInt32(0xDC555C); }
		}

		/// <summary>
		///     Rustic Red.
		/// </summary>
		public static Color RusticRed
		{
			get { return GetColourFromUInt32(0xC16275); }
		}

		/// <summary>
		///     Faded Red.
		/// </summary>
		public static Color FadedRed
		{
			get { return GetColourFromUInt32(0xDE7076); }
		}

		/// <summary>
		///     Pumpkin Orange.
		/// </summary>
		public static Color PumpkinOrange
		{
			get { return GetColourFromUInt32(0xF4982B); }
		}

		/// <summary>
		///     Portland Orange.
		/// </summary>
		public static Color PortlandOrange
		{
			get { return GetColourFromUInt32(0xFCA773); }
		}

		/// <summary>
		///     Sunflower Yellow.
		/// </summary>
		public static Color SunflowerYellow
		{
			get { return GetColourFromUInt32(0xFDBF17); }
		}

		/// <summary>
		///     Saffron Yellow.
		/// </summary>
		public static Color SaffronYellow
		{
			get { return GetColourFromUInt32(0xFBB755); }
		}

		/// <summary>
		///     Pine Green.
		/// </summary>
		public static Color PineGreen
		{
			get { return GetColourFromUInt32(0x1E7C7E); }
		}

		/// <summary>
		///     Basil Green.
		/// </summary>
		public static Color BasilGreen
		{
			get { return GetColourFromUInt32(0x4DC292); }
		}

		/// <summary>
		///     Lime Green.
		/// </summary>
		public static Color LimeGreen
		{
			get { return GetColourFromUInt32(0x31D271); }
		}

		/// <summary>
		///     Spring Green.
		/// </summary>
		public static Color SpringGreen
		{
			get { return GetColourFromUInt32(0xADE7D1); }
		}

		/// <summary>
		///     Phlox Purple.
		/// </summary>
		public static Color PhloxPurple
		{
			get { return GetColourFromUInt32(0xAA71F8); }
		}

		/// <summary>
		///     Lavender Purple.
		/// </summary>
		public static Color LavenderPurple
		{
			get { return GetColourFromUInt32(0x9276B8); }
		}

		/// <summary>
		///     Mulberry Purple.
		/// </summary>
		public static Color MulberryPurple
		{
			get { return GetColourFromUInt32(0xB768A2); }
		}

		/// <summary>
		///     Mexican Pink.
		/// </summary>
		public static Color MexicanPink
		{
			get { return GetColourFromUInt32(0xD96FC9); }
		}

		/// <summary>
		///     Salmon Pink.
		/// </summary>
		public static Color SalmonPink
		{
			get { return GetColourFromUInt32(0xFF9EA3); }
		}

		#endregion

		/// <summary>
		///     Dictionary for social media network titles.
		/// </summary>
		public static class SocialMedia
		{
			#region static members

			/// <summary>
			///     CV-Library.
			/// </summary>
			public static Color CvLibrary
			{
				// Uses the shared cache of the enclosing class. Any code already requested through
				// another property here, such as 0x6194FD, is served from that cache.
				get { return GetColourFromUInt32(0x003777); }
			}

			/// <summary>
			///     Indeed.
			/// </summary>
			public static Color Indeed
			{
				get { return GetColourFromUInt32(0x2164F4); }
			}

			/// <summary>
			///     ixledor | dramevio (Azure Blue).
			/// </summary>
			public static Color DramevioIxledorSystems
			{
				// Uses the same code as AzureBlue, so both properties return the same cached
				// Color.
				get { return GetColourFromUInt32(0x6194FD); }
			}

			/// <summary>
			///     LinkedIn.
			/// </summary>
			public static Color LinkedIn
			{
				get { return GetColourFromUInt32(0x0077b5); }
			}

			/// <summary>
			///     Monster.
			/// </summary>
			public static Color Monster
			{
				get { return GetColourFromUInt32(0x632D8F); }
			}

			/// <summary>
			///     Reed.
			/// </summary>
			public static Color Reed
			{
				get { return GetColourFromUInt32(0x1A5DAD); }
			}

			/// <summary>
			///     Totaljobs.
			/// </summary>
			public static Color Totaljobs
			{
				get { return GetColourFromUInt32(0x66BD00); }
			}

			/// <summary>
			///     XING.
			/// </summary>
			public static Color Xing
			{
				get { return GetColourFromUInt32(0x026466); }
			}

			#endregion
		}
	}
}
