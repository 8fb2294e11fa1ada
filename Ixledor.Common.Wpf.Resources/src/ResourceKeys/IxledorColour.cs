namespace Ixledor.Common.Wpf.Resources.ResourceKeys
{
	using System.Collections.Generic;
	using System.Windows.Media;

	/// <summary>
	///     Converts hex codes into XAML-compatible colour resources.
	/// </summary>
	public static class IxledorColour
	{
		#region static members

		/// <summary>
		/// Cache keyed by the raw integer code, so each distinct code is converted once and the
		/// same Color value is returned on later calls. Entries are never removed.
		/// </summary>
		private static readonly IDictionary<int, Color> IxledorColoursDictionary = new Dictionary<int, Color>();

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
			// A cached code returns immediately, so Add further down never sees a key that is
			// already present.
			if (IxledorColoursDictionary.ContainsKey(hexColour)) return IxledorColoursDictionary[hexColour];

			// The top byte is read as alpha. For example, 0x16000000 gives opacity 0x16 (22) and
			// red, green and blue 0.
			byte opacity = (byte)((hexColour & 0xFF000000) >> 24);
			// Each channel is masked out and shifted down to the low byte. For example, 0x6784FF
			// gives red 0x67, green 0x84 and blue 0xFF.
			byte red = (byte)((hexColour & 0x00FF0000) >> 16);
			byte green = (byte)((hexColour & 0x0000FF00) >> 8);
			byte blue = (byte)(hexColour & 0x000000FF);

			// A six-digit code such as 0x1C1D22 has a zero top byte, so it is treated as fully
			// opaque (alpha 255). Only the code 0 keeps alpha 0, which makes it fully transparent
			// black.
			if (opacity == 0 && hexColour != 0)
				opacity = 255;

			// The cache stores the adjusted alpha, so a later lookup of a six-digit code also
			// returns the opaque colour.
			var colour = Color.FromArgb(opacity, red, green, blue);
			IxledorColoursDictionary.Add(hexColour, colour);

			return colour;
		}

		#endregion

		/// <summary>
		///     Dictionary for neutral colours
		/// </summary>
		public static class Neutrals
		{
			#region static members

			/// <summary>
			///     Obsidian.
			/// </summary>
			public static Color ObsidianGrey
			{
				// Each getter converts through GetColourFromUInt32, so only the first read of a
				// code builds a Color and later reads hit the cache.
				get { return GetColourFromUInt32(0x1C1D22); }
			}

			/// <summary>
			///     Sable.
			/// </summary>
			public static Color SableGrey
			{
				get { return GetColourFromUInt32(0x303239); }
			}

			/// <summary>
			///     Dove.
			/// </summary>
			public static Color DoveGrey
			{
				get { return GetColourFromUInt32(0x5C6070); }
			}

			/// <summary>
			///     Metal.
			/// </summary>
			public static Color MetalGrey
			{
				get { return GetColourFromUInt32(0x9BA0AA); }
			}

			/// <summary>
			///     Aluminium.
			/// </summary>
			public static Color AluminiumGrey
			{
				get { return GetColourFromUInt32(0xC3C6CC); }
			}

			/// <summary>
			///     Smoke.
			/// </summary>
			public static Color SmokeGrey
			{
				get { return GetColourFromUInt32(0xDBDDE0); }
			}

			/// <summary>
			///     Cloud.
			/// </summary>
			public static Color CloudGrey
			{
				get { return GetColourFromUInt32(0xEDEEEF); }
			}

			/// <summary>
			///     Ice White.
			/// </summary>
			public static Color IceWhiteGrey
			{
				get { return GetColourFromUInt32(0xF7F8F9); }
			}

			#endregion
		}

		/// <summary>
		///     Dictionary for accent colours.
		/// </summary>
		public static class Accents
		{
			#region static members

			/// <summary>
			///     Astro Blue.
			/// </summary>
			public static Color AstroBlue
			{
				get { return GetColourFromUInt32(0x6784FF); }
			}

			/// <summary>
			///     Cozumel Blue.
			/// </summary>
			public static Color CozumelBlue
			{
				get { return GetColourFromUInt32(0x48B6C4); }
			}

			/// <summary>
			///     Basil Green.
			/// </summary>
			public static Color BasilGreen
			{
				get { return GetColourFromUInt32(0x0CCA71); }
			}

			/// <summary>
			///     Imperial Red.
			/// </summary>
			public static Color ImperialRed
			{
				get { return GetColourFromUInt32(0xFD5C63); }
			}

			/// <summary>
			///     Papaya Orange.
			/// </summary>
			public static Color PapayaOrange
			{
				get { return GetColourFromUInt32(0xFF8E2A); }
			}

			/// <summary>
			///     Marigold Yellow.
			/// </summary>
			public static Color MarigoldYellow
			{
				get { return GetColourFromUInt32(0xFDB85C); }
			}

			/// <summary>
			///     Wisteria Purple.
			/// </summary>
			public static Color WisteriaPurple
			{
				get { return GetColourFromUInt32(0xA971F8); }
			}

			/// <summary>
			///     Damson Purple.
			/// </summary>
			public static Color DamsonPurple
			{
				get { return GetColourFromUInt32(0xB768A2); }
			}

			/// <summary>
			///     Alabama Pink.
			/// </summary>
			public static Color AlabamaPink
			{
				get { return GetColourFromUInt32(0xD96FC9); }
			}

			#endregion
		}

		/// <summary>
		///     Dictionary for other colours.
		/// </summary>
		public static class Other
		{
			#region static members

			/// <summary>
			///     Black.
			/// </summary>
			public static Color Black
			{
				// A code of zero bypasses the opaque promotion, so the opaque named colour is used.
				get { return Colors.Black; }
			}

			/// <summary>
			///     White.
			/// </summary>
			public static Color White
			{
				// Six hex digits, so opacity is promoted to 255, giving opaque white.
				get { return GetColourFromUInt32(0xffffff); }
			}

			/// <summary>
			///     Midnight Blue.
			/// </summary>
			public static Color MidnightBlue
			{
				get { return GetColourFromUInt32(0x2D4760); }
			}

			#endregion
		}

		/// <summary>
		///     Dictionary for Dimmer colours. Translucent black.
		/// </summary>
		public static class Dimmer
		{
			#region static members

			/// <summary>
			///     Minimum.
			/// </summary>
			public static Color Minimum
			{
				// These are translucent black shades. The top byte is the alpha: 0x04 is 4 of 255,
				// and the levels rise to 0x32, which is 50. The hex digits are not percentages, so
				// 0x16 means 22, not 16.
				get { return GetColourFromUInt32(0x04000000); }
			}

			/// <summary>
			///     Low.
			/// </summary>
			public static Color Low
			{
				get { return GetColourFromUInt32(0x08000000); }
			}

			/// <summary>
			///     Medium.
			/// </summary>
			public static Color Medium
			{
				get { return GetColourFromUInt32(0x16000000); }
			}

			/// <summary>
			///     High.
			/// </summary>
			public static Color High
			{
				get { return GetColourFromUInt32(0x24000000); }
			}

			/// <summary>
			///     Maximum.
			/// </summary>
			public static Color Maximum
			{
				get { return GetColourFromUInt32(0x32000000); }
			}

			#endregion
		}

		/// <summary>
		///     Dictionary for Highlighter colours. Translucent white.
		/// </summary>
		public static class Highlighter
		{
			#region static members

			/// <summary>
			///     Minimum.
			/// </summary>
			public static Color Minimum
			{
				// These are translucent white shades with the same alpha steps as Dimmer, from
				// 0x04 (4) up to 0x32 (50). Because the top byte is non-zero, the code is used as
				// it stands.
				get { return GetColourFromUInt32(0x04ffffff); }
			}

			/// <summary>
			///     Low.
			/// </summary>
			public static Color Low
			{
				get { return GetColourFromUInt32(0x08ffffff); }
			}

			/// <summary>
			///     Medium.
			/// </summary>
			public static Color Medium
			{
				get { return GetColourFromUInt32(0x16ffffff); }
			}

			/// <summary>
			///     High.
			/// </summary>
			public static Color High
			{
				get { return GetColourFromUInt32(0x24ffffff); }
			}

			/// <summary>
			///     Maximum.
			/// </summary>
			public static Color Maximum
			{
				get { return GetColourFromUInt32(0x32ffffff); }
			}

			#endregion
		}
	}
}
