/*
 * Const string keys for brushes, where each nested class supplies the middle segment of an
 * "IxledorBrush.<Group>.<Name>" key. Because they are plain strings, a misspelt key still compiles
 * and only fails when a resource lookup finds no entry. Because they are const, their text is
 * copied into callers at compile time.
 */
namespace Ixledor.Common.Wpf.Resources.ResourceKeys {
	public static class IxledorCoreBrush {
		public static class Accent {
			public const string Main = "IxledorBrush.Accent.Main";
		}

		public static class Appearance {
			public const string Primary = "IxledorBrush.Appearance.Primary";
			public const string Secondary = "IxledorBrush.Appearance.Secondary";
			public const string Tertiary = "IxledorBrush.Appearance.Tertiary";
		}

		public static class Background {
			public const string Main = "IxledorBrush.Background.Main";
			public const string Elevated = "IxledorBrush.Background.Elevated";
		}

		/// <summary>
		/// Key text doesn't follow the member names one for one. BorderPrimary maps to
		/// "IxledorBrush.Control.Border.Default.Primary", with an extra Default segment, while
		/// BorderMouseOver has none.
		/// </summary>
		public static class Control {
			public const string BorderPrimary = "IxledorBrush.Control.Border.Default.Primary";
			public const string BorderSecondary = "IxledorBrush.Control.Border.Default.Secondary";
			public const string BorderMouseOver = "IxledorBrush.Control.Border.MouseOver";
			public const string BackgroundDefault = "IxledorBrush.Control.Background.Default";
			public const string BackgroundMouseOver = "IxledorBrush.Control.Background.MouseOver";
		}

		/// <summary>
		/// These brush names match the Dimmer and Highlighter levels in IxledorColourRgb, Minimum
		/// to Maximum.
		/// </summary>
		public static class Dimmer {
			public const string Minimum = "IxledorBrush.Dimmer.Minimum";
			public const string Low = "IxledorBrush.Dimmer.Low";
			public const string Medium = "IxledorBrush.Dimmer.Medium";
			public const string High = "IxledorBrush.Dimmer.High";
			public const string Maximum = "IxledorBrush.Dimmer.Maximum";
		}

		public static class Font {
			/// <summary>
			/// The key text keeps the New suffix, so a dictionary entry named
			/// "IxledorBrush.Font.Primary" would not match PrimaryNew.
			/// </summary>
			public const string PrimaryNew = "IxledorBrush.Font.PrimaryNew";
			public const string SecondaryNew = "IxledorBrush.Font.SecondaryNew";
			public const string Tertiary = "IxledorBrush.Font.Tertiary";
			public const string Quaternary = "IxledorBrush.Font.Quaternary";
			public const string Inverse = "IxledorBrush.Font.Inverse";
			public const string Header = "IxledorBrush.Font.Header";
			public const string OnPrimary = "IxledorBrush.Font.OnPrimary";
			public const string OnSecondary = "IxledorBrush.Font.OnSecondary";
			public const string OnTertiary = "IxledorBrush.Font.OnTertiary";
		}

		/// <summary>
		/// Same five levels as Dimmer, with keys differing only in the group segment.
		/// </summary>
		public static class Highlighter {
			public const string Minimum = "IxledorBrush.Highlighter.Minimum";
			public const string Low = "IxledorBrush.Highlighter.Low";
			public const string Medium = "IxledorBrush.Highlighter.Medium";
			public const string High = "IxledorBrush.Highlighter.High";
			public const string Maximum = "IxledorBrush.Highlighter.Maximum";
		}
	}
}
