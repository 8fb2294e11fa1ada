/*
 * Builds WPF ComponentResourceKey objects for shared styles, grouped by target control in nested
 * static classes. Each nested class fills its properties in a static constructor. That constructor
 * runs once, before the class's first member access, so keys are created per class on demand and
 * then reused. Every key pairs typeof(Style) with a dotted id, and a dictionary entry only matches
 * when both the type and the id are equal.
 */
using System.Windows;

namespace Ixledor.Common.Wpf.Resources.ResourceKeys {
	public static class IxledorStyle {
		/// <summary>
		/// Pill is internal on both accessors, so code outside this assembly cannot reach it
		/// through this class.
		/// </summary>
		public static class Button {
			static Button() {
				// Qualified with the outer class names, but it sets the same property as the
				// unqualified form used in the other constructors.
				IxledorStyle.Button.Pill = new ComponentResourceKey(typeof(Style), "IxledorStyle.Button.Pill");
			}

			internal static ResourceKey Pill { get; set; }
		}

		/// <summary>
		/// Five size steps for icons. Each id follows the pattern
		/// "IxledorStyle.IconSize.&lt;Name&gt;", and the dictionary must define that same id.
		/// </summary>
		public static class IconSize {
			static IconSize() {
				ExtraLarge = new ComponentResourceKey(typeof(Style), "IxledorStyle.IconSize.ExtraLarge");
				Large = new ComponentResourceKey(typeof(Style), "IxledorStyle.IconSize.Large");
				Medium = new ComponentResourceKey(typeof(Style), "IxledorStyle.IconSize.Medium");
				Small = new ComponentResourceKey(typeof(Style), "IxledorStyle.IconSize.Small");
				ExtraSmall = new ComponentResourceKey(typeof(Style), "IxledorStyle.IconSize.ExtraSmall");
			}

			/// <summary>
			/// Unlike the other groups, these are typed ComponentResourceKey, so callers can read
			/// TypeInTargetAssembly and ResourceId without a cast. The internal setter lets code in
			/// this assembly swap a key after the static constructor has run.
			/// </summary>
			public static ComponentResourceKey ExtraLarge { get; internal set; }
			public static ComponentResourceKey Large { get; internal set; }
			public static ComponentResourceKey Medium { get; internal set; }
			public static ComponentResourceKey Small { get; internal set; }
			public static ComponentResourceKey ExtraSmall { get; internal set; }
		}

		public static class TextBlock {
			/// <summary>
			/// Assignment order here differs from the property order below, which has no effect
			/// because each assignment is independent.
			/// </summary>
			static TextBlock() {
				ControlLabelLeft = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBlock.ControlLabelLeft");
				ControlLabelLeftActive = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBlock.ControlLabelLeftActive");
				ControlLabelTopActive = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBlock.ControlLabelTopActive");
				ControlLabelTopFirstActive = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBlock.ControlLabelTopFirstActive");
				ControlLabelTop = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBlock.ControlLabelTop");
				ControlLabelTopFirst = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBlock.ControlLabelTopFirst");
				FeatureHeader = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBlock.FeatureHeader");
				SectionHeader = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBlock.SectionHeader");
				GroupHeader = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBlock.GroupHeader");
				NavigationLabel = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBlock.NavigationLabel");
				BodySmall = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBlock.BodySmall");
				SubText = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBlock.SubText");
			}

			/// <summary>
			/// Private setters mean only this static constructor assigns these keys, so each stays
			/// the instance created there for the rest of the run.
			/// </summary>
			public static ResourceKey ControlLabelLeft { get; private set; }
			public static ResourceKey ControlLabelLeftActive { get; private set; }
			public static ResourceKey ControlLabelTop { get; private set; }
			public static ResourceKey ControlLabelTopFirst { get; private set; }
			public static ResourceKey ControlLabelTopActive { get; private set; }
			public static ResourceKey ControlLabelTopFirstActive { get; private set; }
			public static ResourceKey FeatureHeader { get; private set; }
			public static ResourceKey GroupHeader { get; private set; }
			public static ResourceKey NavigationLabel { get; private set; }
			public static ResourceKey SectionHeader { get; private set; }
			public static ResourceKey BodySmall { get; private set; }
			public static ResourceKey SubText { get; private set; }
		}

		public static class TextBox {
			static TextBox() {
				Column = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBox.Column");
				EndColumn = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBox.EndColumn");
				// The id ends in "MultiLineTextBoxStyle", not "MultiLine", so the dictionary entry
				// must carry that longer text.
				MultiLine = new ComponentResourceKey(typeof(Style), "IxledorStyle.TextBox.MultiLineTextBoxStyle");
			}

			/// <summary>
			/// Internal setters let code in this assembly replace a key. Later reads return the new
			/// object, and a dictionary entry must match its type and id.
			/// </summary>
			public static ResourceKey Column { get; internal set; }
			public static ResourceKey EndColumn { get; internal set; }
			public static ResourceKey MultiLine { get; internal set; }
		}

		public static class Rectangle {
			/// <summary>
			/// Ten separator keys: plain horizontal and vertical ones, container top and bottom
			/// variants, five record-details variants and a VerticalButtonSeparator.
			/// </summary>
			static Rectangle() {
				HorizontalSeparator = new ComponentResourceKey(typeof(Style), "IxledorStyle.Rectangle.HorizontalSeparator");
				HorizontalContainerTopSeparator = new ComponentResourceKey(typeof(Style), "IxledorStyle.Rectangle.HorizontalContainerTopSeparator");
				HorizontalContainerBottomSeparator = new ComponentResourceKey(typeof(Style), "IxledorStyle.Rectangle.HorizontalContainerBottomSeparator");
				// The five record-details separators differ only in the record word inside their
				// ids: Applicant, Company, Contact, Job and Placement. Adding another needs a new
				// property, a line here and a matching dictionary entry.
				HorizontalApplicantRecordDetailsSeparator = new ComponentResourceKey(typeof(Style), "IxledorStyle.Rectangle.HorizontalApplicantRecordDetailsSeparator");
				HorizontalCompanyRecordDetailsSeparator = new ComponentResourceKey(typeof(Style), "IxledorStyle.Rectangle.HorizontalCompanyRecordDetailsSeparator");
				HorizontalContactRecordDetailsSeparator = new ComponentResourceKey(typeof(Style), "IxledorStyle.Rectangle.HorizontalContactRecordDetailsSeparator");
				HorizontalJobRecordDetailsSeparator = new ComponentResourceKey(typeof(Style), "IxledorStyle.Rectangle.HorizontalJobRecordDetailsSeparator");
				HorizontalPlacementRecordDetailsSeparator = new ComponentResourceKey(typeof(Style), "IxledorStyle.Rectangle.HorizontalPlacementRecordDetailsSeparator");
				VerticalSeparator = new ComponentResourceKey(typeof(Style), "IxledorStyle.Rectangle.VerticalSeparator");
				VerticalButtonSeparator = new ComponentResourceKey(typeof(Style), "IxledorStyle.Rectangle.VerticalButtonSeparator");
			}

			public static ResourceKey HorizontalSeparator { get; internal set; }
			public static ResourceKey HorizontalContainerTopSeparator { get; internal set; }
			public static ResourceKey HorizontalContainerBottomSeparator { get; internal set; }
			public static ResourceKey HorizontalApplicantRecordDetailsSeparator { get; internal set; }
			public static ResourceKey HorizontalCompanyRecordDetailsSeparator { get; internal set; }
			public static ResourceKey HorizontalContactRecordDetailsSeparator { get; internal set; }
			public static ResourceKey HorizontalJobRecordDetailsSeparator { get; internal set; }
			public static ResourceKey HorizontalPlacementRecordDetailsSeparator { get; internal set; }
			public static ResourceKey VerticalSeparator { get; internal set; }
			public static ResourceKey VerticalButtonSeparator { get; internal set; }
		}
	}
}
