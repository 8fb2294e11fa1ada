/*
 * Defines a fixed set of WPF resource keys, grouped by kind of value, that views use to look up
 * shared column widths, control sizes, format strings, gutters, icon sizes, spacing and font
 * settings. Each key is a ComponentResourceKey made from a type and a dotted id string that
 * repeats the nested class path. Two such keys are equal only when both the type and the id match,
 * so a dictionary entry is found only if it is declared with the same pair, most easily by
 * pointing x:Static at the property. The properties hold no values themselves; the actual lengths,
 * numbers and strings live in whatever dictionary registers entries under these keys. Most
 * properties also have setters, so code can swap a key before views read it, while five are
 * get-only.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Ixledor.Common.Wpf.Resources.ResourceKeys
{
    /// <summary>
    /// Groups keys into nested static classes by purpose. Every id here starts with
    /// "IxledorConstant." and then the nested class and property name, for example
    /// ColumnWidth.Email gives "IxledorConstant.ColumnWidth.Email", which keeps keys with the same
    /// property name in different classes apart.
    /// </summary>
    public static class IxledorConstant
    {
        /// <summary>
        /// Every key here passes typeof(DataGridLength). That type only takes part in key identity
        /// and does not check what a dictionary stores, so an entry under one of these keys must
        /// itself hold a DataGridLength for a DataGrid column Width to use it.
        /// </summary>
        public static class ColumnWidth
        {
            // DataGridLengths
            public static ResourceKey Id { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.Id");
            public static ResourceKey CompanyName { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.CompanyName");
            public static ResourceKey ExtraLongName { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.ExtraLongName");
            public static ResourceKey Float { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.Float");
            public static ResourceKey Integer { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.Integer");
            /// <summary>
            /// A different key from Format.LongDate: the type argument and the id both differ, so a
            /// width entry and a format entry can sit in the same dictionary without clashing.
            /// </summary>
            public static ResourceKey LongDate { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.LongDate");
            public static ResourceKey LongDateTime { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.LongDateTime");
            public static ResourceKey JobTitle { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.JobTitle");
            public static ResourceKey LongDescription { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.LongDescription");
            public static ResourceKey LongName { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.LongName");
            public static ResourceKey MediumDescription { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.MediumDescription");
            public static ResourceKey MediumName { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.MediumName");
            /// <summary>
            /// Not the same key as Format.Money, because the id "IxledorConstant.ColumnWidth.Money"
            /// differs from "IxledorConstant.Format.Money", so defining one never satisfies a
            /// lookup for the other.
            /// </summary>
            public static ResourceKey Money { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.Money");
            public static ResourceKey PersonName { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.PersonName");
            public static ResourceKey ShortDescription { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.ShortDescription");
            public static ResourceKey ShortName { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.ShortName");
            /// <summary>
            /// Separate from ControlSize.TimeColumnWidth, which is keyed with double; a value
            /// stored under one key is never returned for the other.
            /// </summary>
            public static ResourceKey Time { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.Time");
            public static ResourceKey Email { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.Email");
            public static ResourceKey Telephone { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.Telephone");
            public static ResourceKey Icon { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.Icon");
            public static ResourceKey ShortBoolValue { get; set; } = new ComponentResourceKey(typeof(DataGridLength), "IxledorConstant.ColumnWidth.ShortBoolValue");
        }
        /// <summary>
        /// Most keys here are keyed with double, for plain Width, Height or size properties. Two
        /// are keyed with GridLength, so the value stored under each key has to match how its
        /// consumers use it.
        /// </summary>
        public static class ControlSize
        {
            // ControlSize
            public static ResourceKey AddressHeight { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.ControlSize.AddressHeight");
            public static ResourceKey MinAddressWidth { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.ControlSize.MinAddressWidth");
            public static ResourceKey PostCodeWidth { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.ControlSize.PostCodeWidth");
            /// <summary>
            /// A double-typed column width, distinct from the DataGridLength key ColumnWidth.Time.
            /// Changing which one a view uses also changes the value type the view receives.
            /// </summary>
            public static ResourceKey TimeColumnWidth { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.ControlSize.TimeColumnWidth");
            public static ResourceKey SmallRecordCardWidth { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.ControlSize.SmallRecordCardWidth");
            public static ResourceKey SmallRecordCardHeight { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.ControlSize.SmallRecordCardHeight");
            public static ResourceKey MainRecordCardWidth { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.ControlSize.MainRecordCardWidth");
            public static ResourceKey MainRecordCardHeight { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.ControlSize.MainRecordCardHeight");
            public static ResourceKey RecordCardImageSize { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.ControlSize.RecordCardImageSize");
            /// <summary>
            /// This key and SearchMenuWidth use GridLength rather than double, so their stored
            /// values can size grid rows or columns. Changing either to double would need every
            /// consumer changed as well, because a GridLength value is not accepted where a double
            /// is expected.
            /// </summary>
            public static ResourceKey CategoryTreeViewWidth { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.ControlSize.CategoryTreeViewWidth");
            public static ResourceKey SearchMenuWidth { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.ControlSize.SearchMenuWidth");
            public static ResourceKey SearchInputViewWidth { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.ControlSize.SearchInputViewWidth");
            public static ResourceKey DataGridRowHeight { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.ControlSize.DataGridRowHeight");
            public static ResourceKey StandardViewColumnWidth { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.ControlSize.StandardViewColumnWidth");
            public static ResourceKey ApplicantInboxItemWidth { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.ControlSize.ApplicantInboxItemWidth");
            public static ResourceKey ApplicantInboxItemHeight { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.ControlSize.ApplicantInboxItemHeight");
         }
        /// <summary>
        /// All keys here pass typeof(string). A dictionary entry under any of them needs to hold a
        /// string value.
        /// </summary>
        public static class Format
        {
            // Formats
            public static ResourceKey Decimal { get; set; } = new ComponentResourceKey(typeof(string), "IxledorConstant.Format.Decimal");
            public static ResourceKey ShortDecimal { get; set; } = new ComponentResourceKey(typeof(string), "IxledorConstant.Format.ShortDecimal");
            public static ResourceKey Money { get; set; } = new ComponentResourceKey(typeof(string), "IxledorConstant.Format.Money");
            /// <summary>
            /// GbpMoney and Money are independent keys. A lookup for one never falls back to the
            /// other, so a dictionary must define each one that views request.
            /// </summary>
            public static ResourceKey GbpMoney { get; set; } = new ComponentResourceKey(typeof(string), "IxledorConstant.Format.GbpMoney");
            public static ResourceKey LongTime { get; set; } = new ComponentResourceKey(typeof(string), "IxledorConstant.Format.LongTime");
            public static ResourceKey ShortTime { get; set; } = new ComponentResourceKey(typeof(string), "IxledorConstant.Format.ShortTime");
            public static ResourceKey StandardDate { get; set; } = new ComponentResourceKey(typeof(string), "IxledorConstant.Format.StandardDate");
            public static ResourceKey StandardDayMonth { get; set; } = new ComponentResourceKey(typeof(string), "IxledorConstant.Format.StandardDayMonth");
            /// <summary>
            /// LongDate and ShortDate are get-only, unlike their neighbours, so code cannot replace
            /// these two keys and their ids stay fixed for the whole process.
            /// </summary>
            public static ResourceKey LongDate { get; } = new ComponentResourceKey(typeof(string), "IxledorConstant.Format.LongDate");
            public static ResourceKey ShortDate { get; } = new ComponentResourceKey(typeof(string), "IxledorConstant.Format.ShortDate");
            public static ResourceKey StandardDateTime { get; set; } = new ComponentResourceKey(typeof(string), "IxledorConstant.Format.StandardDateTime");
        }

        /// <summary>
        /// Gutter keys use GridLength, so each gutter value can be used as a row or column size
        /// between content. The Vertical and Horizontal families each come in several named sizes,
        /// and every size is its own key with no fallback between them.
        /// </summary>
        public static class Gutter
        {
            public static ResourceKey Vertical { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.Gutter.Vertical");
            public static ResourceKey Horizontal { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.Gutter.Horizontal");
            public static ResourceKey VerticalSmall { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.Gutter.VerticalSmall");
            public static ResourceKey VerticalExtraSmall { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.Gutter.VerticalExtraSmall");
            public static ResourceKey VerticalLarge { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.Gutter.VerticalLarge");
            public static ResourceKey VerticalVerySmall { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.Gutter.VerticalVerySmall");
            public static ResourceKey HorizontalSmall { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.Gutter.HorizontalSmall");
            public static ResourceKey HorizontalExtraSmall { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.Gutter.HorizontalExtraSmall");
            public static ResourceKey HorizontalVerySmall { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.Gutter.HorizontalVerySmall");
            public static ResourceKey HorizontalHeaderBody { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.Gutter.HorizontalHeaderBody");
            public static ResourceKey HorizontalLarge { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.Gutter.HorizontalLarge");
        }

        /// <summary>
        /// These properties are declared as ComponentResourceKey rather than ResourceKey. Callers
        /// can read TypeInTargetAssembly and ResourceId directly, and the keys are still accepted
        /// anywhere a ResourceKey is expected, because ComponentResourceKey derives from
        /// ResourceKey.
        /// </summary>
        public static class IconSize
        {
            public static ComponentResourceKey Massive { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.IconSize.Massive");
            public static ComponentResourceKey ExtraLarge { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.IconSize.ExtraLarge");
            public static ComponentResourceKey Large { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.IconSize.Large");
            public static ComponentResourceKey Medium { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.IconSize.Medium");
            public static ComponentResourceKey Small { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.IconSize.Small");
            public static ComponentResourceKey ExtraSmall { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.IconSize.ExtraSmall");
        }

        /// <summary>
        /// Menu keys all pass typeof(double), covering the menu's size bounds and its two font
        /// sizes.
        /// </summary>
        public static class Menu
        {
            // Menus
            public static ResourceKey MaxWidth { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.Menu.MaxWidth");
            /// <summary>
            /// MinHeight and MinWidth are separate keys from MaxWidth. A dictionary supplying only
            /// some of them leaves the rest unresolved for any view that asks for them.
            /// </summary>
            public static ResourceKey MinHeight { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.Menu.MinHeight");
            public static ResourceKey MinWidth { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.Menu.MinWidth");
            /// <summary>
            /// Menu font sizes are doubles in device-independent units, the same unit as
            /// IxledorFont.Default.Size.
            /// </summary>
            public static ResourceKey MainFontSize { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.Menu.MainFontSize");
            /// <summary>
            /// A separate key from MainFontSize, so sub-items can be sized independently. It uses
            /// the same unit described above.
            /// </summary>
            public static ResourceKey SubFontSize { get; set; } = new ComponentResourceKey(typeof(double), "IxledorConstant.Menu.SubFontSize");
        }

        /// <summary>
        /// Padding keys pass typeof(Thickness), so stored values need to be Thickness instances to
        /// fill a Padding property. The declared property types are mixed: some are ResourceKey
        /// with setters, some ComponentResourceKey without.
        /// </summary>
        public static class Padding
        {
            // Paddings
            public static ResourceKey InputViewPadding { get; set; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Padding.InputViewPadding");
            public static ResourceKey RecordCardViewPadding { get; set; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Padding.RecordCardViewPadding");
            public static ResourceKey MainRecordViewPadding { get; set; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Padding.MainRecordViewPadding");
            public static ResourceKey MainFeatureViewPadding { get; set; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Padding.MainFeatureViewPadding");
            /// <summary>
            /// ReportViewPadding, DashboardViewPadding and TileMenuPadding are get-only and typed
            /// ComponentResourceKey, so code cannot reassign them and callers can read their type
            /// and id directly.
            /// </summary>
            public static ComponentResourceKey ReportViewPadding { get; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Padding.ReportViewPadding");
            /// <summary>
            /// Ids are compared as exact strings, character for character. Dictionary entries for
            /// this key should therefore reference the property through x:Static rather than
            /// retyping the id text.
            /// </summary>
            public static ComponentResourceKey DashboardViewPadding { get; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Padding.DashboardViewPadding ");
            public static ResourceKey ManagementUtilityViewPadding { get; set; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Padding.ManagementUtilityViewPadding");
            public static ComponentResourceKey TileMenuPadding { get; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Padding.TileMenuPadding");
        }

        /// <summary>
        /// Margin keys pass typeof(Thickness). Each view's overlay margin is its own key, so giving
        /// one view a different margin means editing only the entry under that view's key.
        /// </summary>
        public static class Margin
        {
            // Margins
            public static ResourceKey MainRecordContainerButtonMargin { get; set; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Margin.MainRecordContainerButtonMargin");
            /// <summary>
            /// Stored values must be Thickness instances to fill a Margin property. The key's type
            /// argument does not enforce this.
            /// </summary>
            public static ResourceKey RightAlignedButtonMargin { get; set; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Margin.RightAlignedButtonMargin");
            public static ResourceKey InputViewOverlayMargin { get; set; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Margin.InputViewOverlayMargin");
            public static ResourceKey MainRecordOverlayMargin { get; set; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Margin.MainRecordOverlayMargin");
            public static ResourceKey MainRecordOverlaySmallMargin { get; set; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Margin.MainRecordOverlaySmallMargin");
            public static ResourceKey FeatureManagementOverlayMargin { get; set; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Margin.FeatureManagementOverlayMargin");
            public static ResourceKey ReportViewOverlayMargin { get; set; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Margin.ReportViewOverlayMargin");
            public static ResourceKey DashboardOverlayMargin { get; set; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Margin.DashboardOverlayMargin");
            public static ResourceKey ManagementUtilityOverlayMargin { get; set; } = new ComponentResourceKey(typeof(Thickness), "IxledorConstant.Margin.ManagementUtilityOverlayMargin");
        }

        /// <summary>
        /// These three keys use GridLength, so their values can set grid column widths in input
        /// views. Standard, Large and ExtraLarge are independent entries, and no width is derived
        /// from another.
        /// </summary>
        public static class InputView
        {
            // InputViewColumnWidths
            public static ResourceKey StandardInputViewColumnWidth { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.InputView.StandardInputViewColumnWidth");
            public static ResourceKey LargeInputViewColumnWidth { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.InputView.LargeInputViewColumnWidth");
            public static ResourceKey ExtraLargeInputViewColumnWidth { get; set; } = new ComponentResourceKey(typeof(GridLength), "IxledorConstant.InputView.ExtraLargeInputViewColumnWidth");
        }
    }

    /// <summary>
    /// These font keys sit in a separate top-level class with their own id prefix. Dictionary
    /// entries for them must use the "IxledorFont." ids, not "IxledorConstant.".
    /// </summary>
    public static class IxledorFont
    {
        /// <summary>
        /// Each key passes the same type as the font setting it stands for: FontFamily, double,
        /// FontStretch, FontStyle and FontWeight. Values stored under these keys need to be of
        /// those types to apply to the matching font properties of a control.
        /// </summary>
        public static class Default
        {
            public static ResourceKey Family { get; set; } = new ComponentResourceKey(typeof(FontFamily), "IxledorFont.Default.Family");
            /// <summary>
            /// Size is keyed with double, the unit the menu font size keys share.
            /// </summary>
            public static ResourceKey Size { get; set; } = new ComponentResourceKey(typeof(double), "IxledorFont.Default.Size");
            public static ResourceKey Stretch { get; set; } = new ComponentResourceKey(typeof(FontStretch), "IxledorFont.Default.Stretch");
            public static ResourceKey Style { get; set; } = new ComponentResourceKey(typeof(FontStyle), "IxledorFont.Default.Style");
            public static ResourceKey Weight { get; set; } = new ComponentResourceKey(typeof(FontWeight), "IxledorFont.Default.Weight");
        }
    }
}
