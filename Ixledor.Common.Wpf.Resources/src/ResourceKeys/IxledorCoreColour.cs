namespace Ixledor.Common.Wpf.Resources.ResourceKeys
{
	using System.Collections.Generic;
	using System.Windows.Media;

	/// <summary>
	///     Converts hex codes into XAML-compatible colour resources.
	/// </summary>
	public static class IxledorCoreColour
	{
		#region static members

		/// <summary>
		/// Separate cache from IxledorColour and IxledorColours. It follows the same rules: one
		/// entry per code, added on first use and never removed.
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
			// The early return on a cached code keeps Dictionary.Add from being called with an
			// existing key.
			if (_ixledorColoursDictionary.ContainsKey(hexColour)) return _ixledorColoursDictionary[hexColour];
			
			// Top byte becomes alpha and the lower three bytes become red, green and blue. For
			// example, 0xFD5C63 gives 0x00, 0xFD, 0x5C and 0x63 before the opacity rule.
			byte opacity = (byte)((hexColour & 0xFF000000) >> 24);
			byte red = (byte)((hexColour & 0x00FF0000) >> 16);
			byte green = (byte)((hexColour & 0x0000FF00) >> 8);
			byte blue = (byte)(hexColour & 0x000000FF);

			// Any non-zero code without an alpha byte is forced to alpha 255. A code of 0 stays at
			// alpha 0.
			if (opacity == 0 && hexColour != 0)
				opacity = 255;

			var colour = Color.FromArgb(opacity, red, green, blue);
			_ixledorColoursDictionary.Add(hexColour, colour);

			return colour;
		}

		#endregion

		/// <summary>
		///		Dictionary for neutral colours
		/// </summary>
		public static class Neutrals
		{
			#region static members

			/// <summary>
			///		Obsidian.
			/// </summary>
			public static Color ObsidianGrey
			{
				get { return GetColourFromUInt32(0x1C1D22); }
			}

			/// <summary>
			///		Sable.
			/// </summary>
			public static Color SableGrey
			{
				get { return GetColourFromUInt32(0x303239); }
			}

			/// <summary>
			///		Dove.
			/// </summary>
			public static Color DoveGrey
			{
				get { return GetColourFromUInt32(0x5C6070); }
			}

			/// <summary>
			///		Metal.
			/// </summary>
			public static Color MetalGrey
			{
				get { return GetColourFromUInt32(0x9BA0AA); }
			}

			/// <summary>
			///		Aluminium.
			/// </summary>
			public static Color AluminiumGrey
			{
				get { return GetColourFromUInt32(0xC3C6CC); }
			}

			/// <summary>
			///		Smoke.
			/// </summary>
			public static Color SmokeGrey
			{
				get { return GetColourFromUInt32(0xDBDDE0); }
			}

			/// <summary>
			///		Cloud.
			/// </summary>
			public static Color CloudGrey
			{
				get { return GetColourFromUInt32(0xEDEEEF); }
			}

			/// <summary>
			///		Ice White.
			/// </summary>
			public static Color IceWhiteGrey
			{
				get { return GetColourFromUInt32(0xF7F8F9); }
			}

			#endregion
		}

		/// <summary>
		///		Dictionary for accent colours.
		/// </summary>
		public static class Accents
		{
			#region static members

			/// <summary>
			///		Astro Blue.
			/// </summary>
			public static Color AstroBlue
			{
				get { return GetColourFromUInt32(0x6784FF); }
			}

			/// <summary>
			///		Cozumel Blue.
			/// </summary>
			public static Color CozumelBlue
			{
				get { return GetColourFromUInt32(0x48B6C4); }
			}

			/// <summary>
			///		Basil Green.
			/// </summary>
			public static Color BasilGreen
			{
				get { return GetColourFromUInt32(0x0CCA71); }
			}

			/// <summary>
			///		Imperial Red.
			/// </summary>
			public static Color ImperialRed
			{
				get { return GetColourFromUInt32(0xFD5C63); }
			}

			/// <summary>
			///		Papaya Orange.
			/// </summary>
			public static Color PapayaOrange
			{
				get { return GetColourFromUInt32(0xFF8E2A); }
			}

			/// <summary>
			///		Marigold Yellow.
			/// </summary>
			public static Color MarigoldYellow
			{
				get { return GetColourFromUInt32(0xFDB85C); }
			}

			/// <summary>
			///		Wisteria Purple.
			/// </summary>
			public static Color WisteriaPurple
			{
				get { return GetColourFromUInt32(0xA971F8); }
			}

			/// <summary>
			///		Damson Purple.
			/// </summary>
			public static Color DamsonPurple
			{
				get { return GetColourFromUInt32(0xB768A2); }
			}

			/// <summary>
			///		Alabama Pink.
			/// </summary>
			public static Color AlabamaPink
			{
				get { return GetColourFromUInt32(0xD96FC9); }
			}

			#endregion
		}

		/// <summary>
		///		Dictionary for other colours.
		/// </summary>
		public static class Other
		{
			#region static members

			/// <summary>
			///		Black.
			/// </summary>
			public static Color Black
			{
				// A code of zero bypasses the opaque promotion, so the opaque named colour is used.
				get { return Colors.Black; }
			}

			/// <summary>
			///		White.
			/// </summary>
			public static Color White
			{
				get { return GetColourFromUInt32(0xffffff); }
			}

			/// <summary>
			///		Midnight Blue.
			/// </summary>
			public static Color MidnightBlue
			{
				get { return GetColourFromUInt32(0x2D4760); }
			}

			#endregion
		}
	}
}
