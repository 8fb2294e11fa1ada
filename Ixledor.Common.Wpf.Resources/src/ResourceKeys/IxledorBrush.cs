/*
 * Supplies the string keys under which WPF theme dictionaries store Brush resources, grouped in
 * nested static classes whose path mostly mirrors the key text, so
 * IxledorBrush.Button.Action.Background.Default holds
 * "IxledorBrush.Button.Action.Background.Default". There are no methods and no shared logic: a
 * caller passes one of these strings as a resource key, and a lookup succeeds only if the merged
 * dictionaries hold an entry under exactly that string. Most keys are const; only the
 * MultiSelectMode group uses ordinary static fields. A few groups break the mirroring between
 * class path and text, so a dictionary entry must be copied from the string itself, not rebuilt
 * from the class path.
 */
namespace Ixledor.Common.Wpf.Resources.ResourceKeys
{
    /// <summary>
    /// Theme resource keys for the <see cref = "System.Windows.Media.Brush" /> property type.
    /// </summary>
    public static class IxledorBrush
    {
        /// <summary>
        /// These four keys are plain static fields, not const. Code elsewhere therefore reads them
        /// from this assembly at run time instead of having the text built in. It also cannot use
        /// them where C# demands a constant, such as a switch case label, an attribute argument or
        /// a default parameter value. If one is changed to const, every such limit lifts, but
        /// callers then carry a copy of the text.
        /// </summary>
        public static class MultiSelectMode
        {
            /// <summary>
            /// The field is named UnFocused, with a capital F, but its text ends in "Unfocused"
            /// with a lower-case f. String resource keys are matched case-sensitively, so the
            /// dictionary entry must be written "IxledorBrush.MultiSelectMode.Unfocused". An entry
            /// spelled like the field name would not be found through this field.
            /// </summary>
            public static string UnFocused = "IxledorBrush.MultiSelectMode.Unfocused";
            /// <summary>
            /// Spelled with one s here. The ComboBoxItem, TextBox, TreeView and TreeViewItem groups
            /// spell the same state "Focussed", and each key's text follows its own group's
            /// spelling. Copying a key name between groups must keep that difference, or the lookup
            /// misses.
            /// </summary>
            public static string Focused = "IxledorBrush.MultiSelectMode.Focused";
            public static string Selected = "IxledorBrush.MultiSelectMode.Selected";
            /// <summary>
            /// Excluded appears only in this group. The closest other key,
            /// Boolean.Background.Exclude, ends in "Exclude" under a different path, so the two
            /// resolve to separate dictionary entries even if a theme gives them the same brush.
            /// </summary>
            public static string Excluded = "IxledorBrush.MultiSelectMode.Excluded";
        }

        /// <summary>
        /// Every key under IxledorBrush is a compile-time constant. Callers in other assemblies
        /// copy the string into their own build, so if you change a value here, rebuild those
        /// assemblies too or they keep looking up the old key.
        /// </summary>
        public static class Address
        {
            /// <summary>
            /// Address has only this key. A new key for it would follow the same pattern,
            /// "IxledorBrush.Address." plus the field name, and needs a matching entry in each
            /// theme dictionary that callers merge.
            /// </summary>
            public const string Border = "IxledorBrush.Address.Border";
        }

        /// <summary>
        /// Holds the shell-level keys: three fields directly under Application, plus nested groups
        /// that each add one segment to the text. Within IxledorBrush the simple name Application
        /// binds to this class, so code inside these classes that needs any other type called
        /// Application must qualify it fully.
        /// </summary>
        public static class Application
        {
            /// <summary>
            /// Inside Application the simple name Border means this const field, not the top-level
            /// IxledorBrush.Border class. Code written here that wants Border.Default must
            /// therefore use IxledorBrush.Border.Default. The two also differ in text:
            /// "IxledorBrush.Application.Border" against the unprefixed "Border.Default".
            /// </summary>
            public const string Border = "IxledorBrush.Application.Border";
            /// <summary>
            /// A different key from Font.Notification.Background
            /// ("IxledorBrush.Font.Notification.Background"). A theme that wants both to show the
            /// same colour must define both entries.
            /// </summary>
            public const string NotificationBackground = "IxledorBrush.Application.NotificationBackground";
            /// <summary>
            /// Distinct from Font.StatusBar, whose text is "IxledorBrush.Font.StatusBar". A status
            /// bar that takes both its fill and its text colour from the theme needs both entries.
            /// </summary>
            public const string StatusBar = "IxledorBrush.Application.StatusBar";

            /// <summary>
            /// Many groups here declare their own Background class or field. Inside Application the
            /// simple name Background refers to this nested class, and the others are reached
            /// through their full paths.
            /// </summary>
            public static class Background
            {
                /// <summary>
                /// The key text repeats the field name letter for letter, so the dictionary entry
                /// must spell DramevioIconButton with the same capitals.
                /// </summary>
                public const string DramevioIconButton = "IxledorBrush.Application.Background.DramevioIconButton";
                public const string Main = "IxledorBrush.Application.Background.Main";
                /// <summary>
                /// Distinct from the Button.SubMenu keys.
                /// "IxledorBrush.Application.Background.SubMenu" is one flat key, while
                /// Button.SubMenu splits into separate Background, Foreground and Icon groups with
                /// four states each.
                /// </summary>
                public const string SubMenu = "IxledorBrush.Application.Background.SubMenu";
                public const string Subtle = "IxledorBrush.Application.Background.Subtle";
            }

            /// <summary>
            /// Primary offers three state keys, Default, MouseOver and Selected, with no Disabled
            /// key. A template that switches among these states needs all three entries present in
            /// the theme.
            /// </summary>
            public static class Primary
            {
                public const string Default = "IxledorBrush.Application.Primary.Default";
                public const string MouseOver = "IxledorBrush.Application.Primary.MouseOver";
                public const string Selected = "IxledorBrush.Application.Primary.Selected";
            }

            /// <summary>
            /// Search holds thirteen keys: the three interaction states, New, Unsaved and Saved,
            /// five numbered flags, and FlagNew and FlagNone. Each is a flat const, so none of them
            /// nests a further segment.
            /// </summary>
            public static class Search
            {
                public const string Default = "IxledorBrush.Application.Search.Default";
                public const string MouseOver = "IxledorBrush.Application.Search.MouseOver";
                public const string Selected = "IxledorBrush.Application.Search.Selected";
                /// <summary>
                /// New and FlagNew are different keys, "IxledorBrush.Application.Search.New" and
                /// "IxledorBrush.Application.Search.FlagNew". A theme must define them separately.
                /// </summary>
                public const string New = "IxledorBrush.Application.Search.New";
                public const string Unsaved = "IxledorBrush.Application.Search.Unsaved";
                public const string Saved = "IxledorBrush.Application.Search.Saved";
                /// <summary>
                /// The numbered flags run only from Flag1 to Flag5. Text built from a number, for
                /// example "IxledorBrush.Application.Search.Flag" + 3, matches an existing key only
                /// for 1 to 5, so 0 or 6 would find no entry.
                /// </summary>
                public const string Flag1 = "IxledorBrush.Application.Search.Flag1";
                public const string Flag2 = "IxledorBrush.Application.Search.Flag2";
                public const string Flag3 = "IxledorBrush.Application.Search.Flag3";
                public const string Flag4 = "IxledorBrush.Application.Search.Flag4";
                public const string Flag5 = "IxledorBrush.Application.Search.Flag5";
                /// <summary>
                /// FlagNew and FlagNone carry no number, so they can only be reached by name. Any
                /// code that builds flag keys from numbers needs a separate path for these two.
                /// </summary>
                public const string FlagNew = "IxledorBrush.Application.Search.FlagNew";
                public const string FlagNone = "IxledorBrush.Application.Search.FlagNone";
            }

            /// <summary>
            /// Secondary has the same three state names as Primary. Only the middle segment of the
            /// text differs, as in "IxledorBrush.Application.Secondary.MouseOver" against
            /// "IxledorBrush.Application.Primary.MouseOver".
            /// </summary>
            public static class Secondary
            {
                public const string Default = "IxledorBrush.Application.Secondary.Default";
                public const string MouseOver = "IxledorBrush.Application.Secondary.MouseOver";
                public const string Selected = "IxledorBrush.Application.Secondary.Selected";
            }

            /// <summary>
            /// These two keys are not the top-level Separator keys.
            /// "IxledorBrush.Application.Separator.Dark" and "IxledorBrush.Separator.Dark" are
            /// separate entries, and changing one theme value leaves the other as it was.
            /// </summary>
            public static class Separator
            {
                public const string Dark = "IxledorBrush.Application.Separator.Dark";
                public const string Light = "IxledorBrush.Application.Separator.Light";
            }

            /// <summary>
            /// WindowControl holds one shared Border key and four button groups, Close, Maximise,
            /// Minimise and Restore. Each of those defines the same three states, so the whole
            /// group yields thirteen keys.
            /// </summary>
            public static class WindowControl
            {
                public const string Border = "IxledorBrush.Application.WindowControl.Border";

                public static class Close
                {
                    /// <summary>
                    /// Close keys share the state names of the other three window buttons, so a
                    /// single template switching on state can be reused by swapping only the group
                    /// segment, as in "...WindowControl.Close.MouseOver" and
                    /// "...WindowControl.Restore.MouseOver".
                    /// </summary>
                    public const string Default = "IxledorBrush.Application.WindowControl.Close.Default";
                    public const string MouseOver = "IxledorBrush.Application.WindowControl.Close.MouseOver";
                    public const string Selected = "IxledorBrush.Application.WindowControl.Close.Selected";
                }

                /// <summary>
                /// The text spells "Maximise" and, below, "Minimise" with an s. An entry written
                /// with a z would not match these keys.
                /// </summary>
                public static class Maximise
                {
                    public const string Default = "IxledorBrush.Application.WindowControl.Maximise.Default";
                    public const string MouseOver = "IxledorBrush.Application.WindowControl.Maximise.MouseOver";
                    public const string Selected = "IxledorBrush.Application.WindowControl.Maximise.Selected";
                }

                public static class Minimise
                {
                    public const string Default = "IxledorBrush.Application.WindowControl.Minimise.Default";
                    public const string MouseOver = "IxledorBrush.Application.WindowControl.Minimise.MouseOver";
                    public const string Selected = "IxledorBrush.Application.WindowControl.Minimise.Selected";
                }

                /// <summary>
                /// Restore has its own three keys, separate from Maximise. A theme must define both
                /// groups even when the two buttons look alike.
                /// </summary>
                public static class Restore
                {
                    public const string Default = "IxledorBrush.Application.WindowControl.Restore.Default";
                    public const string MouseOver = "IxledorBrush.Application.WindowControl.Restore.MouseOver";
                    public const string Selected = "IxledorBrush.Application.WindowControl.Restore.Selected";
                }
            }
        }

        /// <summary>
        /// Four flat keys and no state variants. A balloon hint that changes look on hover or when
        /// disabled has no key here for that state.
        /// </summary>
        public static class BalloonHint
        {
            public const string Background = "IxledorBrush.BalloonHint.Background";
            public const string Border = "IxledorBrush.BalloonHint.Border";
            public const string Foreground = "IxledorBrush.BalloonHint.Foreground";
            public const string Icon = "IxledorBrush.BalloonHint.Icon";
        }

        /// <summary>
        /// Within IxledorBrush the simple name Boolean binds to this class instead of
        /// System.Boolean. The bool keyword still works, but code added inside these classes that
        /// writes Boolean as a type must write System.Boolean.
        /// </summary>
        public static class Boolean
        {
            /// <summary>
            /// Nine flat keys, in alphabetical order. The order has no effect on the strings, so
            /// new keys can go anywhere.
            /// </summary>
            public static class Background
            {
                public const string Disabled = "IxledorBrush.Boolean.Background.Disabled";
                public const string Enabled = "IxledorBrush.Boolean.Background.Enabled";
                /// <summary>
                /// Exclude and Include form a pair, as do Invalid and Valid, and Disabled and
                /// Enabled. Each is a separate entry, so a theme that drops one member of a pair
                /// leaves lookups for that member unmatched.
                /// </summary>
                public const string Exclude = "IxledorBrush.Boolean.Background.Exclude";
                public const string Include = "IxledorBrush.Boolean.Background.Include";
                public const string Invalid = "IxledorBrush.Boolean.Background.Invalid";
                public const string Mandatory = "IxledorBrush.Boolean.Background.Mandatory";
                public const string Primary = "IxledorBrush.Boolean.Background.Primary";
                public const string Source = "IxledorBrush.Boolean.Background.Source";
                public const string Valid = "IxledorBrush.Boolean.Background.Valid";
            }
        }

        /// <summary>
        /// These two values carry no "IxledorBrush." prefix, unlike the other keys in this class.
        /// The dictionary entries they refer to must therefore use exactly "Border.Default" and
        /// "Border.Disabled".
        /// </summary>
        public static class Border
        {
            /// <summary>
            /// From inside any group that declares its own Border, such as Application, ComboBox or
            /// GroupBox, this class must be written IxledorBrush.Border. The simple name there
            /// binds to the nearer Border.
            /// </summary>
            public const string Default = "Border.Default";
            public const string Disabled = "Border.Disabled";
        }

        /// <summary>
        /// Groups seven kinds of button, 68 keys in all. Every kind but TileSubMenu has Background
        /// and Foreground classes with Default, Disabled, MouseOver and Selected. Action, MainMenu,
        /// SubMenu and TileMenu add Icon.Foreground with the same four states. Inside ScrollBar,
        /// the simple name Button refers to ScrollBar.Button, not to this class.
        /// </summary>
        public static class Button
        {
            /// <summary>
            /// Action has twelve keys: four states each for Background, Foreground and
            /// Icon.Foreground.
            /// </summary>
            public static class Action
            {
                public static class Background
                {
                    public const string Default = "IxledorBrush.Button.Action.Background.Default";
                    public const string Disabled = "IxledorBrush.Button.Action.Background.Disabled";
                    public const string MouseOver = "IxledorBrush.Button.Action.Background.MouseOver";
                    public const string Selected = "IxledorBrush.Button.Action.Background.Selected";
                }

                public static class Foreground
                {
                    public const string Default = "IxledorBrush.Button.Action.Foreground.Default";
                    public const string Disabled = "IxledorBrush.Button.Action.Foreground.Disabled";
                    public const string MouseOver = "IxledorBrush.Button.Action.Foreground.MouseOver";
                    public const string Selected = "IxledorBrush.Button.Action.Foreground.Selected";
                }

                /// <summary>
                /// Icon nests Foreground one level deeper, so its text has one segment more than
                /// the button's own foreground keys.
                /// "IxledorBrush.Button.Action.Icon.Foreground.Default" is a different entry from
                /// "IxledorBrush.Button.Action.Foreground.Default".
                /// </summary>
                public static class Icon
                {
                    public static class Foreground
                    {
                        public const string Default = "IxledorBrush.Button.Action.Icon.Foreground.Default";
                        public const string Disabled = "IxledorBrush.Button.Action.Icon.Foreground.Disabled";
                        public const string MouseOver = "IxledorBrush.Button.Action.Icon.Foreground.MouseOver";
                        public const string Selected = "IxledorBrush.Button.Action.Icon.Foreground.Selected";
                    }
                }
            }

            /// <summary>
            /// Command has Background and Foreground only. Any icon inside a command button has no
            /// key of its own in this group.
            /// </summary>
            public static class Command
            {
                public static class Background
                {
                    public const string Default = "IxledorBrush.Button.Command.Background.Default";
                    public const string Disabled = "IxledorBrush.Button.Command.Background.Disabled";
                    public const string MouseOver = "IxledorBrush.Button.Command.Background.MouseOver";
                    public const string Selected = "IxledorBrush.Button.Command.Background.Selected";
                }

                public static class Foreground
                {
                    public const string Default = "IxledorBrush.Button.Command.Foreground.Default";
                    public const string Disabled = "IxledorBrush.Button.Command.Foreground.Disabled";
                    public const string MouseOver = "IxledorBrush.Button.Command.Foreground.MouseOver";
                    public const string Selected = "IxledorBrush.Button.Command.Foreground.Selected";
                }
            }

            /// <summary>
            /// Despite its name, HomeIcon has no Icon subgroup. Like Command, it has only
            /// Background and Foreground, four states each.
            /// </summary>
            public static class HomeIcon
            {
                public static class Background
                {
                    public const string Default = "IxledorBrush.Button.HomeIcon.Background.Default";
                    public const string Disabled = "IxledorBrush.Button.HomeIcon.Background.Disabled";
                    public const string MouseOver = "IxledorBrush.Button.HomeIcon.Background.MouseOver";
                    public const string Selected = "IxledorBrush.Button.HomeIcon.Background.Selected";
                }

                public static class Foreground
                {
                    public const string Default = "IxledorBrush.Button.HomeIcon.Foreground.Default";
                    public const string Disabled = "IxledorBrush.Button.HomeIcon.Foreground.Disabled";
                    public const string MouseOver = "IxledorBrush.Button.HomeIcon.Foreground.MouseOver";
                    public const string Selected = "IxledorBrush.Button.HomeIcon.Foreground.Selected";
                }
            }

            /// <summary>
            /// MainMenu has the same twelve-key shape as Action. Only the second segment of the
            /// text differs.
            /// </summary>
            public static class MainMenu
            {
                public static class Background
                {
                    public const string Default = "IxledorBrush.Button.MainMenu.Background.Default";
                    public const string Disabled = "IxledorBrush.Button.MainMenu.Background.Disabled";
                    public const string MouseOver = "IxledorBrush.Button.MainMenu.Background.MouseOver";
                    public const string Selected = "IxledorBrush.Button.MainMenu.Background.Selected";
                }

                public static class Foreground
                {
                    public const string Default = "IxledorBrush.Button.MainMenu.Foreground.Default";
                    public const string Disabled = "IxledorBrush.Button.MainMenu.Foreground.Disabled";
                    public const string MouseOver = "IxledorBrush.Button.MainMenu.Foreground.MouseOver";
                    public const string Selected = "IxledorBrush.Button.MainMenu.Foreground.Selected";
                }

                public static class Icon
                {
                    public static class Foreground
                    {
                        public const string Default = "IxledorBrush.Button.MainMenu.Icon.Foreground.Default";
                        public const string Disabled = "IxledorBrush.Button.MainMenu.Icon.Foreground.Disabled";
                        public const string MouseOver = "IxledorBrush.Button.MainMenu.Icon.Foreground.MouseOver";
                        public const string Selected = "IxledorBrush.Button.MainMenu.Icon.Foreground.Selected";
                    }
                }
            }

            /// <summary>
            /// SubMenu repeats the MainMenu shape under its own segment. It does not share keys
            /// with Application.Background.SubMenu.
            /// </summary>
            public static class SubMenu
            {
                public static class Background
                {
                    public const string Default = "IxledorBrush.Button.SubMenu.Background.Default";
                    public const string Disabled = "IxledorBrush.Button.SubMenu.Background.Disabled";
                    public const string MouseOver = "IxledorBrush.Button.SubMenu.Background.MouseOver";
                    public const string Selected = "IxledorBrush.Button.SubMenu.Background.Selected";
                }

                public static class Foreground
                {
                    public const string Default = "IxledorBrush.Button.SubMenu.Foreground.Default";
                    public const string Disabled = "IxledorBrush.Button.SubMenu.Foreground.Disabled";
                    public const string MouseOver = "IxledorBrush.Button.SubMenu.Foreground.MouseOver";
                    public const string Selected = "IxledorBrush.Button.SubMenu.Foreground.Selected";
                }

                public static class Icon
                {
                    public static class Foreground
                    {
                        public const string Default = "IxledorBrush.Button.SubMenu.Icon.Foreground.Default";
                        public const string Disabled = "IxledorBrush.Button.SubMenu.Icon.Foreground.Disabled";
                        public const string MouseOver = "IxledorBrush.Button.SubMenu.Icon.Foreground.MouseOver";
                        public const string Selected = "IxledorBrush.Button.SubMenu.Icon.Foreground.Selected";
                    }
                }
            }

            /// <summary>
            /// TileMenu has the full twelve-key shape. TileSubMenu, just below, has only foreground
            /// keys.
            /// </summary>
            public static class TileMenu
            {
                public static class Background
                {
                    public const string Default = "IxledorBrush.Button.TileMenu.Background.Default";
                    public const string Disabled = "IxledorBrush.Button.TileMenu.Background.Disabled";
                    public const string MouseOver = "IxledorBrush.Button.TileMenu.Background.MouseOver";
                    public const string Selected = "IxledorBrush.Button.TileMenu.Background.Selected";
                }

                public static class Foreground
                {
                    public const string Default = "IxledorBrush.Button.TileMenu.Foreground.Default";
                    public const string Disabled = "IxledorBrush.Button.TileMenu.Foreground.Disabled";
                    public const string MouseOver = "IxledorBrush.Button.TileMenu.Foreground.MouseOver";
                    public const string Selected = "IxledorBrush.Button.TileMenu.Foreground.Selected";
                }

                public static class Icon
                {
                    public static class Foreground
                    {
                        public const string Default = "IxledorBrush.Button.TileMenu.Icon.Foreground.Default";
                        public const string Disabled = "IxledorBrush.Button.TileMenu.Icon.Foreground.Disabled";
                        public const string MouseOver = "IxledorBrush.Button.TileMenu.Icon.Foreground.MouseOver";
                        public const string Selected = "IxledorBrush.Button.TileMenu.Icon.Foreground.Selected";
                    }
                }
            }

            /// <summary>
            /// TileSubMenu defines Foreground alone, four states. A style for it that also wants a
            /// themed background has no key in this group to use.
            /// </summary>
            public static class TileSubMenu
            {
                public static class Foreground
                {
                    public const string Default = "IxledorBrush.Button.TileSubMenu.Foreground.Default";
                    public const string Disabled = "IxledorBrush.Button.TileSubMenu.Foreground.Disabled";
                    public const string MouseOver = "IxledorBrush.Button.TileSubMenu.Foreground.MouseOver";
                    public const string Selected = "IxledorBrush.Button.TileSubMenu.Foreground.Selected";
                }
            }
        }

        /// <summary>
        /// Three flat keys for the calendar body, then DayButton, MonthYearButton and NormalButton
        /// groups. Their state sets differ from each other and from the Default, Disabled,
        /// MouseOver, Selected pattern used by most controls.
        /// </summary>
        public static class Calendar
        {
            public const string Background = "IxledorBrush.Calendar.Background";
            public const string Border = "IxledorBrush.Calendar.Border";
            public const string Foreground = "IxledorBrush.Calendar.Foreground";

            /// <summary>
            /// DayButton has Blackout as a flat key and three nested groups. The Background group
            /// has only MouseOver and Selected, with no Default or Disabled, and Border has only
            /// Today.
            /// </summary>
            public static class DayButton
            {
                public const string Blackout = "IxledorBrush.Calendar.DayButton.Blackout";

                public static class Background
                {
                    public const string MouseOver = "IxledorBrush.Calendar.DayButton.Background.MouseOver";
                    public const string Selected = "IxledorBrush.Calendar.DayButton.Background.Selected";
                }

                public static class Border
                {
                    public const string Today = "IxledorBrush.Calendar.DayButton.Border.Today";
                }

                public static class Foreground
                {
                    public const string Default = "IxledorBrush.Calendar.DayButton.Foreground.Default";
                    /// <summary>
                    /// For day foregrounds, Inactive takes the place that Disabled fills in other
                    /// groups. A template written against the usual Disabled name would find no
                    /// such key here.
                    /// </summary>
                    public const string Inactive = "IxledorBrush.Calendar.DayButton.Foreground.Inactive";
                    public const string MouseOver = "IxledorBrush.Calendar.DayButton.Foreground.MouseOver";
                    public const string Selected = "IxledorBrush.Calendar.DayButton.Foreground.Selected";
                }
            }

            /// <summary>
            /// MonthYearButton copies DayButton's Background and Foreground sets. It has no
            /// Blackout and no Border keys.
            /// </summary>
            public static class MonthYearButton
            {
                public static class Background
                {
                    public const string MouseOver = "IxledorBrush.Calendar.MonthYearButton.Background.MouseOver";
                    public const string Selected = "IxledorBrush.Calendar.MonthYearButton.Background.Selected";
                }

                public static class Foreground
                {
                    public const string Default = "IxledorBrush.Calendar.MonthYearButton.Foreground.Default";
                    public const string Inactive = "IxledorBrush.Calendar.MonthYearButton.Foreground.Inactive";
                    public const string MouseOver = "IxledorBrush.Calendar.MonthYearButton.Foreground.MouseOver";
                    public const string Selected = "IxledorBrush.Calendar.MonthYearButton.Foreground.Selected";
                }
            }

            /// <summary>
            /// NormalButton has only Foreground, and uses Disabled rather than the Inactive found
            /// in the two groups above.
            /// </summary>
            public static class NormalButton
            {
                public static class Foreground
                {
                    public const string Default = "IxledorBrush.Calendar.NormalButton.Foreground.Default";
                    public const string Disabled = "IxledorBrush.Calendar.NormalButton.Foreground.Disabled";
                    public const string MouseOver = "IxledorBrush.Calendar.NormalButton.Foreground.MouseOver";
                    public const string Selected = "IxledorBrush.Calendar.NormalButton.Foreground.Selected";
                }
            }
        }

        /// <summary>
        /// A single key. The string carries no type, so whatever object the theme stores under it
        /// is what a lookup returns. A caller that casts the result must match that object's actual
        /// type.
        /// </summary>
        public static class ChartPalette
        {
            public const string Collection = "IxledorBrush.ChartPalette.Collection";
        }

        /// <summary>
        /// Two keys, Offline and Online, with no third state. A caller with a status outside these
        /// two has no key here to pick.
        /// </summary>
        public static class ChatUser
        {
            public const string Offline = "IxledorBrush.ChatUser.Offline";
            public const string Online = "IxledorBrush.ChatUser.Online";
        }

        /// <summary>
        /// Three subgroups with different state sets. Fill has five keys, Foreground only Default,
        /// and Image three keys named after the values a nullable bool can take.
        /// </summary>
        public static class CheckBox
        {
            /// <summary>
            /// Fill lists Checked, Indeterminate and Unchecked together with Exclude and MouseOver.
            /// All five are flat keys under "IxledorBrush.CheckBox.Fill.".
            /// </summary>
            public static class Fill
            {
                public const string Checked = "IxledorBrush.CheckBox.Fill.Checked";
                public const string Exclude = "IxledorBrush.CheckBox.Fill.Exclude";
                public const string Indeterminate = "IxledorBrush.CheckBox.Fill.Indeterminate";
                public const string MouseOver = "IxledorBrush.CheckBox.Fill.MouseOver";
                public const string Unchecked = "IxledorBrush.CheckBox.Fill.Unchecked";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.CheckBox.Foreground.Default";
            }

            /// <summary>
            /// Inside CheckBox the simple name Image means this nested class. The top-level image
            /// keys must be written IxledorBrush.Image.Default.... from here.
            /// </summary>
            public static class Image
            {
                /// <summary>
                /// C# keywords are lower case, so False, Null and True are ordinary identifiers and
                /// need no @ prefix. Their text ends in those same capitalised words.
                /// </summary>
                public const string False = "IxledorBrush.CheckBox.Image.False";
                public const string Null = "IxledorBrush.CheckBox.Image.Null";
                public const string True = "IxledorBrush.CheckBox.Image.True";
            }
        }

        /// <summary>
        /// Five subgroups, Arrow, Background, Border, ClearButton and Foreground, each with
        /// Default, Disabled, MouseOver and Selected. That gives twenty keys, all of which a
        /// complete theme defines.
        /// </summary>
        public static class ComboBox
        {
            public static class Arrow
            {
                public const string Default = "IxledorBrush.ComboBox.Arrow.Default";
                public const string Disabled = "IxledorBrush.ComboBox.Arrow.Disabled";
                public const string MouseOver = "IxledorBrush.ComboBox.Arrow.MouseOver";
                public const string Selected = "IxledorBrush.ComboBox.Arrow.Selected";
            }

            public static class Background
            {
                public const string Default = "IxledorBrush.ComboBox.Background.Default";
                public const string Disabled = "IxledorBrush.ComboBox.Background.Disabled";
                public const string MouseOver = "IxledorBrush.ComboBox.Background.MouseOver";
                public const string Selected = "IxledorBrush.ComboBox.Background.Selected";
            }

            public static class Border
            {
                public const string Default = "IxledorBrush.ComboBox.Border.Default";
                public const string Disabled = "IxledorBrush.ComboBox.Border.Disabled";
                public const string MouseOver = "IxledorBrush.ComboBox.Border.MouseOver";
                public const string Selected = "IxledorBrush.ComboBox.Border.Selected";
            }

            /// <summary>
            /// ClearButton is a flat four-state group. It is not nested under Button, so its text
            /// reads "IxledorBrush.ComboBox.ClearButton.Default".
            /// </summary>
            public static class ClearButton
            {
                public const string Default = "IxledorBrush.ComboBox.ClearButton.Default";
                public const string Disabled = "IxledorBrush.ComboBox.ClearButton.Disabled";
                public const string MouseOver = "IxledorBrush.ComboBox.ClearButton.MouseOver";
                public const string Selected = "IxledorBrush.ComboBox.ClearButton.Selected";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.ComboBox.Foreground.Default";
                public const string Disabled = "IxledorBrush.ComboBox.Foreground.Disabled";
                public const string MouseOver = "IxledorBrush.ComboBox.Foreground.MouseOver";
                public const string Selected = "IxledorBrush.ComboBox.Foreground.Selected";
            }
        }

        /// <summary>
        /// Each part of the item has a different state set. Background has MouseOver and Selected,
        /// Border adds Focussed, and Foreground has only Disabled.
        /// </summary>
        public static class ComboBoxItem
        {
            public static class Background
            {
                public const string MouseOver = "IxledorBrush.ComboBoxItem.Background.MouseOver";
                public const string Selected = "IxledorBrush.ComboBoxItem.Background.Selected";
            }

            public static class Border
            {
                /// <summary>
                /// Spelled "Focussed". This differs from MultiSelectMode.Focused, and the text
                /// follows each spelling exactly.
                /// </summary>
                public const string Focussed = "IxledorBrush.ComboBoxItem.Border.Focussed";
                public const string MouseOver = "IxledorBrush.ComboBoxItem.Border.MouseOver";
                public const string Selected = "IxledorBrush.ComboBoxItem.Border.Selected";
            }

            public static class Foreground
            {
                public const string Disabled = "IxledorBrush.ComboBoxItem.Foreground.Disabled";
            }
        }

        /// <summary>
        /// IconType holds a field named Comment. C# forbids a member named like its directly
        /// enclosing type, so this compiles only because the field sits in IconType, not in
        /// Comment. Moving it up one level would be a compile error.
        /// </summary>
        public static class Comment
        {
            public static class Border
            {
                public const string Default = "IxledorBrush.Comment.Border.Default";
            }

            public static class IconType
            {
                public const string Comment = "IxledorBrush.Comment.IconType.Comment";
                public const string Conversation = "IxledorBrush.Comment.IconType.Conversation";
            }
        }

        /// <summary>
        /// Five flat keys for the grid body, plus a ColumnHeader group. Row states live apart from
        /// this group, in DataGridRow.
        /// </summary>
        public static class DataGrid
        {
            /// <summary>
            /// AlternatingRowBackground and RowBackground are two keys. A theme that sets only one
            /// leaves lookups of the other unmatched.
            /// </summary>
            public const string AlternatingRowBackground = "IxledorBrush.DataGrid.AlternatingRowBackground";
            public const string Background = "IxledorBrush.DataGrid.Background";
            public const string Foreground = "IxledorBrush.DataGrid.Foreground";
            public const string GridLine = "IxledorBrush.DataGrid.GridLine";
            public const string RowBackground = "IxledorBrush.DataGrid.RowBackground";

            /// <summary>
            /// ColumnHeader has its own GridLine key, separate from DataGrid.GridLine. Its
            /// background has three states with no Disabled.
            /// </summary>
            public static class ColumnHeader
            {
                public const string Foreground = "IxledorBrush.DataGrid.ColumnHeader.Foreground";
                public const string GridLine = "IxledorBrush.DataGrid.ColumnHeader.GridLine";

                public static class Background
                {
                    public const string Default = "IxledorBrush.DataGrid.ColumnHeader.Background.Default";
                    public const string MouseOver = "IxledorBrush.DataGrid.ColumnHeader.Background.MouseOver";
                    public const string Selected = "IxledorBrush.DataGrid.ColumnHeader.Background.Selected";
                }
            }
        }

        /// <summary>
        /// A separate group from DataGrid. "IxledorBrush.DataGridRow.Background.Default" and
        /// "IxledorBrush.DataGrid.RowBackground" are different entries, so a theme that wants them
        /// to match must define both.
        /// </summary>
        public static class DataGridRow
        {
            public static class Background
            {
                public const string Default = "IxledorBrush.DataGridRow.Background.Default";
                public const string MouseOver = "IxledorBrush.DataGridRow.Background.MouseOver";
                public const string Selected = "IxledorBrush.DataGridRow.Background.Selected";
            }

            public static class Border
            {
                public const string Default = "IxledorBrush.DataGridRow.Border.Default";
                public const string MouseOver = "IxledorBrush.DataGridRow.Border.MouseOver";
                public const string Selected = "IxledorBrush.DataGridRow.Border.Selected";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.DataGridRow.Foreground.Default";
                public const string MouseOver = "IxledorBrush.DataGridRow.Foreground.MouseOver";
                public const string Selected = "IxledorBrush.DataGridRow.Foreground.Selected";
            }
        }

        /// <summary>
        /// Four flat keys, one per dialog kind named here. A caller choosing among them must map
        /// any other kind itself.
        /// </summary>
        public static class DialogBox
        {
            public const string Confirmation = "IxledorBrush.DialogBox.Confirmation";
            public const string Error = "IxledorBrush.DialogBox.Error";
            public const string Information = "IxledorBrush.DialogBox.Information";
            public const string Warning = "IxledorBrush.DialogBox.Warning";
        }

        /// <summary>
        /// Three flat keys, DataEdit, InputModal and LightBox, each a separate entry.
        /// </summary>
        public static class Dimmer
        {
            public const string DataEdit = "IxledorBrush.Dimmer.DataEdit";
            public const string InputModal = "IxledorBrush.Dimmer.InputModal";
            public const string LightBox = "IxledorBrush.Dimmer.LightBox";
        }

        /// <summary>
        /// Background, Border and Foreground, each with Default, Disabled and MouseOver and no
        /// Selected. That makes nine keys.
        /// </summary>
        public static class DropTarget
        {
            public static class Background
            {
                public const string Default = "IxledorBrush.DropTarget.Background.Default";
                public const string Disabled = "IxledorBrush.DropTarget.Background.Disabled";
                public const string MouseOver = "IxledorBrush.DropTarget.Background.MouseOver";
            }

            public static class Border
            {
                public const string Default = "IxledorBrush.DropTarget.Border.Default";
                public const string Disabled = "IxledorBrush.DropTarget.Border.Disabled";
                public const string MouseOver = "IxledorBrush.DropTarget.Border.MouseOver";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.DropTarget.Foreground.Default";
                public const string Disabled = "IxledorBrush.DropTarget.Foreground.Disabled";
                public const string MouseOver = "IxledorBrush.DropTarget.Foreground.MouseOver";
            }
        }

        /// <summary>
        /// The largest group: nine flat keys and seven nested classes. Inside Font, the names
        /// Boolean and String bind to the nested classes here, not to IxledorBrush.Boolean or the
        /// System types.
        /// </summary>
        public static class Font
        {
            /// <summary>
            /// Disabled, Invalid and Valid here are text keys, separate from the Boolean.Background
            /// keys of the same names. Setting one does not affect the other.
            /// </summary>
            public const string Disabled = "IxledorBrush.Font.Disabled";
            public const string Information = "IxledorBrush.Font.Information";
            public const string Invalid = "IxledorBrush.Font.Invalid";
            /// <summary>
            /// Primary and Secondary here are single flat keys. They differ from
            /// Application.Primary and Application.Secondary, which each split into three states.
            /// </summary>
            public const string Primary = "IxledorBrush.Font.Primary";
            public const string Secondary = "IxledorBrush.Font.Secondary";
            public const string StatusBar = "IxledorBrush.Font.StatusBar";
            public const string SubLabel = "IxledorBrush.Font.SubLabel";
            public const string Valid = "IxledorBrush.Font.Valid";
            public const string White = "IxledorBrush.Font.White";

            /// <summary>
            /// Inside Font this class hides the top-level IxledorBrush.Boolean group. Code here
            /// that needs the background keys must write IxledorBrush.Boolean.Background.
            /// </summary>
            public static class Boolean
            {
                /// <summary>
                /// Five flat keys: And, Near, Not, Or and Wildcard. KeywordSearching.Background has
                /// only With, Or and Not, so the two sets do not line up one to one.
                /// </summary>
                public static class Text
                {
                    public const string And = "IxledorBrush.Font.Boolean.Text.And";
                    public const string Near = "IxledorBrush.Font.Boolean.Text.Near";
                    public const string Not = "IxledorBrush.Font.Boolean.Text.Not";
                    public const string Or = "IxledorBrush.Font.Boolean.Text.Or";
                    public const string Wildcard = "IxledorBrush.Font.Boolean.Text.Wildcard";
                }
            }

            /// <summary>
            /// Three keys, Future, Past and Today. A caller picks one by comparing a date itself,
            /// since this code holds no dates.
            /// </summary>
            public static class Date
            {
                public const string Future = "IxledorBrush.Font.Date.Future";
                public const string Past = "IxledorBrush.Font.Date.Past";
                public const string Today = "IxledorBrush.Font.Date.Today";
            }

            /// <summary>
            /// Areas sits directly under GeoLocation, while the three postcode keys nest one level
            /// deeper under PostCode.
            /// </summary>
            public static class GeoLocation
            {
                public const string Areas = "IxledorBrush.Font.GeoLocation.Areas";

                public static class PostCode
                {
                    public const string Matched = "IxledorBrush.Font.GeoLocation.PostCode.Matched";
                    public const string NotFound = "IxledorBrush.Font.GeoLocation.PostCode.NotFound";
                    public const string Unknown = "IxledorBrush.Font.GeoLocation.PostCode.Unknown";
                }
            }

            /// <summary>
            /// Keyword and MergeTag both have an Interactive class with Assigned and Recognised.
            /// The texts differ in the third segment, so the two are distinct entries.
            /// </summary>
            public static class Keyword
            {
                public const string Combination = "IxledorBrush.Font.Keyword.Combination";

                public static class Interactive
                {
                    public const string Assigned = "IxledorBrush.Font.Keyword.Interactive.Assigned";
                    public const string Recognised = "IxledorBrush.Font.Keyword.Interactive.Recognised";
                }
            }

            /// <summary>
            /// Three flat keys, Embedded, Merged and Unmerged, plus the nested Interactive pair.
            /// </summary>
            public static class MergeTag
            {
                public const string Embedded = "IxledorBrush.Font.MergeTag.Embedded";
                public const string Merged = "IxledorBrush.Font.MergeTag.Merged";
                public const string Unmerged = "IxledorBrush.Font.MergeTag.Unmerged";

                public static class Interactive
                {
                    public const string Assigned = "IxledorBrush.Font.MergeTag.Interactive.Assigned";
                    public const string Recognised = "IxledorBrush.Font.MergeTag.Interactive.Recognised";
                }
            }

            /// <summary>
            /// Twenty-one flat keys, not kept in alphabetical order. Order has no effect on the
            /// strings, so a new key can be added anywhere as long as its text is unique.
            /// </summary>
            public static class Notification
            {
                public const string Background = "IxledorBrush.Font.Notification.Background";
                /// <summary>
                /// The two numbered drop backgrounds are separate keys. Code that builds one from a
                /// number reaches an entry only for 1 and 2.
                /// </summary>
                public const string DropBackground1 = "IxledorBrush.Font.Notification.DropBackground1";
                public const string DropBackground2 = "IxledorBrush.Font.Notification.DropBackground2";
                public const string Foreground = "IxledorBrush.Font.Notification.Foreground";
                public const string Appointment = "IxledorBrush.Font.Notification.Appointment";
                public const string Submission = "IxledorBrush.Font.Notification.Submission";
                public const string Reference = "IxledorBrush.Font.Notification.Reference";
                public const string RecordAssignment = "IxledorBrush.Font.Notification.RecordAssignment";
                public const string RecordGroupShare = "IxledorBrush.Font.Notification.RecordGroupShare";
                public const string SplitFee = "IxledorBrush.Font.Notification.SplitFee";
                public const string Default = "IxledorBrush.Font.Notification.Default";
                public const string Numbers = "IxledorBrush.Font.Notification.Numbers";
                public const string Overdue = "IxledorBrush.Font.Notification.Overdue";
                public const string CommunityPost = "IxledorBrush.Font.Notification.CommunityPost";
                public const string RecordShared = "IxledorBrush.Font.Notification.RecordShared";
                public const string Sms = "IxledorBrush.Font.Notification.Sms";
                public const string Compliance = "IxledorBrush.Font.Notification.Compliance";
                public const string RadarConfigured = "IxledorBrush.Font.Notification.RadarConfigured";
                public const string RadarSuspended = "IxledorBrush.Font.Notification.RadarSuspended";
                public const string RadarMatches = "IxledorBrush.Font.Notification.RadarMatches";
                public const string ApplicantInbox = "IxledorBrush.Font.Notification.ApplicantInbox";
            }

            /// <summary>
            /// Within Font this class hides System.String. The fields still compile because they
            /// are declared with the string keyword, but any code added inside Font that writes
            /// String as a type must write System.String.
            /// </summary>
            public static class String
            {
                public const string Matched = "IxledorBrush.Font.String.Matched";
                public const string New = "IxledorBrush.Font.String.New";
                public const string Old = "IxledorBrush.Font.String.Old";
            }
        }

        /// <summary>
        /// Background and Border, each with Default, Disabled, MouseOver and Selected, for eight
        /// keys.
        /// </summary>
        public static class GroupBox
        {
            public static class Background
            {
                public const string Default = "IxledorBrush.GroupBox.Background.Default";
                public const string Disabled = "IxledorBrush.GroupBox.Background.Disabled";
                public const string MouseOver = "IxledorBrush.GroupBox.Background.MouseOver";
                public const string Selected = "IxledorBrush.GroupBox.Background.Selected";
            }

            public static class Border
            {
                public const string Default = "IxledorBrush.GroupBox.Border.Default";
                public const string Disabled = "IxledorBrush.GroupBox.Border.Disabled";
                public const string MouseOver = "IxledorBrush.GroupBox.Border.MouseOver";
                public const string Selected = "IxledorBrush.GroupBox.Border.Selected";
            }
        }

        /// <summary>
        /// Here Default is a class, not a state field, so every key reads
        /// "IxledorBrush.Image.Default." plus a name. No key equals "IxledorBrush.Image.Default"
        /// alone.
        /// </summary>
        public static class Image
        {
            public static class Default
            {
                /// <summary>
                /// Applicant, Company, Contact and User also occur in RecordType, but these texts
                /// carry "Image.Default". A theme must define the two sets as separate entries.
                /// </summary>
                public const string Applicant = "IxledorBrush.Image.Default.Applicant";
                public const string Company = "IxledorBrush.Image.Default.Company";
                public const string Contact = "IxledorBrush.Image.Default.Contact";
                public const string User = "IxledorBrush.Image.Default.User";
                public const string UserGroup = "IxledorBrush.Image.Default.UserGroup";
                public const string RequestedBy = "IxledorBrush.Image.Default.RequestedBy";
                public const string ExclusionCaution = "IxledorBrush.Image.Default.ExclusionCaution";
                public const string ExclusionExpired = "IxledorBrush.Image.Default.ExclusionExpired";
                public const string ExclusionPrevention = "IxledorBrush.Image.Default.ExclusionPrevention";
                public const string ExclusionForeground = "IxledorBrush.Image.Default.ExclusionForeground";
                public const string CompanyDepartment = "IxledorBrush.Image.Default.CompanyDepartment";
                public const string CompanyDepartmentForeground = "IxledorBrush.Image.Default.CompanyDepartmentForeground";
                public const string AssigneeOwner = "IxledorBrush.Image.Default.AssigneeOwner";
                public const string AssigneeWatcher = "IxledorBrush.Image.Default.AssigneeWatcher";
                public const string AssigneeFao = "IxledorBrush.Image.Default.AssigneeFao";
                public const string AssigneeForeground = "IxledorBrush.Image.Default.AssigneeForeground";
                public const string HotJob = "IxledorBrush.Image.Default.HotJob";
                public const string Foreground = "IxledorBrush.Image.Default.Foreground";
                public const string Blue = "IxledorBrush.Image.Default.Blue";
                public const string Grey = "IxledorBrush.Image.Default.Grey";
                public const string Warning = "IxledorBrush.Image.Default.Warning";
                public const string Delete = "IxledorBrush.Image.Default.Delete";
            }
        }

        /// <summary>
        /// Background has six keys: Default, None, One, Two, Three and FourOrMore. Foreground has
        /// four keys that are not named after counts. A theme that lacks any one of them leaves
        /// that lookup unmatched.
        /// </summary>
        public static class InterviewCount
        {
            public static class Background
            {
                public const string Default = "IxledorBrush.InterviewCount.Background.Default";
                public const string None = "IxledorBrush.InterviewCount.Background.None";
                public const string One = "IxledorBrush.InterviewCount.Background.One";
                public const string Two = "IxledorBrush.InterviewCount.Background.Two";
                public const string Three = "IxledorBrush.InterviewCount.Background.Three";
                /// <summary>
                /// FourOrMore is the last count key. A caller that maps counts to keys must send
                /// every count above three here, because no Four or Five key exists.
                /// </summary>
                public const string FourOrMore = "IxledorBrush.InterviewCount.Background.FourOrMore";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.InterviewCount.Foreground.Default";
                public const string Draft = "IxledorBrush.InterviewCount.Foreground.Draft";
                public const string Progressed = "IxledorBrush.InterviewCount.Foreground.Progressed";
                public const string JobClosed = "IxledorBrush.InterviewCount.Foreground.JobClosed";
            }
        }

        /// <summary>
        /// Status has only Closed and Open. Placement.Status, further down, defines five keys under
        /// its own path.
        /// </summary>
        public static class Job
        {
            public static class Status
            {
                public const string Closed = "IxledorBrush.Job.Status.Closed";
                public const string Open = "IxledorBrush.Job.Status.Open";
            }
        }

        /// <summary>
        /// Background repeats the six-key set of InterviewCount under its own path. Foreground has
        /// only Default.
        /// </summary>
        public static class JobOfferCount
        {
            public static class Background
            {
                public const string Default = "IxledorBrush.JobOfferCount.Background.Default";
                public const string None = "IxledorBrush.JobOfferCount.Background.None";
                public const string One = "IxledorBrush.JobOfferCount.Background.One";
                public const string Two = "IxledorBrush.JobOfferCount.Background.Two";
                public const string Three = "IxledorBrush.JobOfferCount.Background.Three";
                public const string FourOrMore = "IxledorBrush.JobOfferCount.Background.FourOrMore";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.JobOfferCount.Foreground.Default";
            }
        }

        /// <summary>
        /// Three flat keys: With, Or and Not. These are background keys, separate from the
        /// Font.Boolean.Text colours, even where the names agree.
        /// </summary>
        public static class KeywordSearching
        {
            public static class Background
            {
                public const string With = "IxledorBrush.KeywordSearching.Background.With";
                public const string Or = "IxledorBrush.KeywordSearching.Background.Or";
                public const string Not = "IxledorBrush.KeywordSearching.Background.Not";
            }
        }

        /// <summary>
        /// Background, Border and Foreground, each with Default, Disabled, MouseOver and Selected,
        /// for twelve keys. WrapListBox repeats this shape under its own path.
        /// </summary>
        public static class ListBox
        {
            public static class Background
            {
                public const string Default = "IxledorBrush.ListBox.Background.Default";
                public const string Disabled = "IxledorBrush.ListBox.Background.Disabled";
                public const string MouseOver = "IxledorBrush.ListBox.Background.MouseOver";
                public const string Selected = "IxledorBrush.ListBox.Background.Selected";
            }

            public static class Border
            {
                public const string Default = "IxledorBrush.ListBox.Border.Default";
                public const string Disabled = "IxledorBrush.ListBox.Border.Disabled";
                public const string MouseOver = "IxledorBrush.ListBox.Border.MouseOver";
                public const string Selected = "IxledorBrush.ListBox.Border.Selected";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.ListBox.Foreground.Default";
                public const string Disabled = "IxledorBrush.ListBox.Foreground.Disabled";
                public const string MouseOver = "IxledorBrush.ListBox.Foreground.MouseOver";
                public const string Selected = "IxledorBrush.ListBox.Foreground.Selected";
            }
        }

        /// <summary>
        /// Background and Border have Default, MouseOver and Selected. Foreground has only
        /// Disabled.
        /// </summary>
        public static class ListBoxItem
        {
            public static class Background
            {
                public const string Default = "IxledorBrush.ListBoxItem.Background.Default";
                public const string MouseOver = "IxledorBrush.ListBoxItem.Background.MouseOver";
                public const string Selected = "IxledorBrush.ListBoxItem.Background.Selected";
            }

            public static class Border
            {
                public const string Default = "IxledorBrush.ListBoxItem.Border.Default";
                public const string MouseOver = "IxledorBrush.ListBoxItem.Border.MouseOver";
                public const string Selected = "IxledorBrush.ListBoxItem.Border.Selected";
            }

            public static class Foreground
            {
                public const string Disabled = "IxledorBrush.ListBoxItem.Foreground.Disabled";
            }
        }

        /// <summary>
        /// Three flat keys, Background, Fill and Foreground, with no state variants.
        /// </summary>
        public static class Loader
        {
            public const string Background = "IxledorBrush.Loader.Background";
            public const string Fill = "IxledorBrush.Loader.Fill";
            public const string Foreground = "IxledorBrush.Loader.Foreground";
        }

        /// <summary>
        /// One Default key each for Background and Foreground. Item states are in MenuItem.
        /// </summary>
        public static class Menu
        {
            public static class Background
            {
                public const string Default = "IxledorBrush.Menu.Background.Default";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.Menu.Foreground.Default";
            }
        }

        /// <summary>
        /// Arrow, Separator and Tick are flat keys. Background and Foreground use Default, Disabled
        /// and Selected, with no MouseOver, and Border has only Selected.
        /// </summary>
        public static class MenuItem
        {
            public const string Arrow = "IxledorBrush.MenuItem.Arrow";
            /// <summary>
            /// Inside MenuItem the simple name Separator means this field. The top-level Separator
            /// group must be written IxledorBrush.Separator from here.
            /// </summary>
            public const string Separator = "IxledorBrush.MenuItem.Separator";
            public const string Tick = "IxledorBrush.MenuItem.Tick";

            public static class Background
            {
                public const string Default = "IxledorBrush.MenuItem.Background.Default";
                public const string Disabled = "IxledorBrush.MenuItem.Background.Disabled";
                public const string Selected = "IxledorBrush.MenuItem.Background.Selected";
            }

            public static class Border
            {
                public const string Selected = "IxledorBrush.MenuItem.Border.Selected";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.MenuItem.Foreground.Default";
                public const string Disabled = "IxledorBrush.MenuItem.Foreground.Disabled";
                public const string Selected = "IxledorBrush.MenuItem.Foreground.Selected";
            }
        }

        /// <summary>
        /// Two flat keys plus ButtonNavigation and ButtonPage. Each of those has Background and
        /// Foreground with four states, eight keys apiece.
        /// </summary>
        public static class PageControl
        {
            public const string Background = "IxledorBrush.PageControl.Background";
            public const string Border = "IxledorBrush.PageControl.Border";

            public static class ButtonNavigation
            {
                public static class Background
                {
                    public const string Default = "IxledorBrush.PageControl.ButtonNavigation.Background.Default";
                    public const string Disabled = "IxledorBrush.PageControl.ButtonNavigation.Background.Disabled";
                    public const string MouseOver = "IxledorBrush.PageControl.ButtonNavigation.Background.MouseOver";
                    public const string Selected = "IxledorBrush.PageControl.ButtonNavigation.Background.Selected";
                }

                public static class Foreground
                {
                    public const string Default = "IxledorBrush.PageControl.ButtonNavigation.Foreground.Default";
                    public const string Disabled = "IxledorBrush.PageControl.ButtonNavigation.Foreground.Disabled";
                    public const string MouseOver = "IxledorBrush.PageControl.ButtonNavigation.Foreground.MouseOver";
                    public const string Selected = "IxledorBrush.PageControl.ButtonNavigation.Foreground.Selected";
                }
            }

            /// <summary>
            /// ButtonPage has the same shape as ButtonNavigation. Only the third segment of the
            /// text differs.
            /// </summary>
            public static class ButtonPage
            {
                public static class Background
                {
                    public const string Default = "IxledorBrush.PageControl.ButtonPage.Background.Default";
                    public const string Disabled = "IxledorBrush.PageControl.ButtonPage.Background.Disabled";
                    public const string MouseOver = "IxledorBrush.PageControl.ButtonPage.Background.MouseOver";
                    public const string Selected = "IxledorBrush.PageControl.ButtonPage.Background.Selected";
                }

                public static class Foreground
                {
                    public const string Default = "IxledorBrush.PageControl.ButtonPage.Foreground.Default";
                    public const string Disabled = "IxledorBrush.PageControl.ButtonPage.Foreground.Disabled";
                    public const string MouseOver = "IxledorBrush.PageControl.ButtonPage.Foreground.MouseOver";
                    public const string Selected = "IxledorBrush.PageControl.ButtonPage.Foreground.Selected";
                }
            }
        }

        /// <summary>
        /// Caret and Selection are flat keys. Background and Border have four states each, and
        /// Foreground has only Default and Disabled.
        /// </summary>
        public static class PasswordBox
        {
            public const string Caret = "IxledorBrush.PasswordBox.Caret";
            public const string Selection = "IxledorBrush.PasswordBox.Selection";

            public static class Background
            {
                public const string Default = "IxledorBrush.PasswordBox.Background.Default";
                public const string Disabled = "IxledorBrush.PasswordBox.Background.Disabled";
                public const string MouseOver = "IxledorBrush.PasswordBox.Background.MouseOver";
                public const string Selected = "IxledorBrush.PasswordBox.Background.Selected";
            }

            public static class Border
            {
                public const string Default = "IxledorBrush.PasswordBox.Border.Default";
                public const string Disabled = "IxledorBrush.PasswordBox.Border.Disabled";
                public const string MouseOver = "IxledorBrush.PasswordBox.Border.MouseOver";
                public const string Selected = "IxledorBrush.PasswordBox.Border.Selected";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.PasswordBox.Foreground.Default";
                public const string Disabled = "IxledorBrush.PasswordBox.Foreground.Disabled";
            }
        }

        /// <summary>
        /// Caret and Selection also appear under TextBox, PasswordBox and PillLabel. Each carries
        /// its own group segment, so a theme defines one entry per group.
        /// </summary>
        public static class PillButton
        {
            public const string Caret = "IxledorBrush.PillButton.Caret";
            public const string Selection = "IxledorBrush.PillButton.Selection";

            public static class Background
            {
                public const string Default = "IxledorBrush.PillButton.Background.Default";
                public const string Disabled = "IxledorBrush.PillButton.Background.Disabled";
                public const string MouseOver = "IxledorBrush.PillButton.Background.MouseOver";
                public const string Selected = "IxledorBrush.PillButton.Background.Selected";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.PillButton.Foreground.Default";
                public const string Disabled = "IxledorBrush.PillButton.Foreground.Disabled";
                public const string MouseOver = "IxledorBrush.PillButton.Foreground.MouseOver";
                public const string Selected = "IxledorBrush.PillButton.Foreground.Selected";
            }
        }

        /// <summary>
        /// Besides Caret and Selection, this group holds only background availability keys, five of
        /// them. There are no pill label foreground keys here.
        /// </summary>
        public static class PillLabel
        {
            public const string Caret = "IxledorBrush.PillLabel.Caret";
            public const string Selection = "IxledorBrush.PillLabel.Selection";

            public static class BackgroundAvailability
            {
                public const string AvailabilityDate = "IxledorBrush.PillLabel.BackgroundAvailability.AvailabilityDate";
                public const string AvailableNow = "IxledorBrush.PillLabel.BackgroundAvailability.AvailableNow";
                public const string NoticePeriod = "IxledorBrush.PillLabel.BackgroundAvailability.NoticePeriod";
                public const string Unavailable = "IxledorBrush.PillLabel.BackgroundAvailability.Unavailable";
                public const string Unknown = "IxledorBrush.PillLabel.BackgroundAvailability.Unknown";
            }
        }

        /// <summary>
        /// Status holds five keys. The Placement group here is separate from the
        /// RecordType.Placement field, whose text is "IxledorBrush.RecordType.Placement".
        /// </summary>
        public static class Placement
        {
            public static class Status
            {
                public const string DidNotStart = "IxledorBrush.Placement.Status.DidNotStart";
                public const string Upcoming = "IxledorBrush.Placement.Status.Upcoming";
                public const string Working = "IxledorBrush.Placement.Status.Working";
                public const string Ended = "IxledorBrush.Placement.Status.Ended";
                public const string Closed = "IxledorBrush.Placement.Status.Closed";
            }
        }

        /// <summary>
        /// Three keys listed alphabetically, not by level. Order has no effect on lookups.
        /// </summary>
        public static class Progress
        {
            public const string High = "IxledorBrush.Progress.High";
            public const string Low = "IxledorBrush.Progress.Low";
            public const string Medium = "IxledorBrush.Progress.Medium";
        }

        /// <summary>
        /// Border and Content.Foreground have four states each. Fill has only Null and True, and
        /// unlike CheckBox.Image there is no False key.
        /// </summary>
        public static class RadioButton
        {
            public static class Border
            {
                public const string Default = "IxledorBrush.RadioButton.Border.Default";
                public const string Disabled = "IxledorBrush.RadioButton.Border.Disabled";
                public const string MouseOver = "IxledorBrush.RadioButton.Border.MouseOver";
                public const string Selected = "IxledorBrush.RadioButton.Border.Selected";
            }

            public static class Content
            {
                public static class Foreground
                {
                    public const string Default = "IxledorBrush.RadioButton.Content.Foreground.Default";
                    public const string Disabled = "IxledorBrush.RadioButton.Content.Foreground.Disabled";
                    public const string MouseOver = "IxledorBrush.RadioButton.Content.Foreground.MouseOver";
                    public const string Selected = "IxledorBrush.RadioButton.Content.Foreground.Selected";
                }
            }

            public static class Fill
            {
                public const string Null = "IxledorBrush.RadioButton.Fill.Null";
                public const string True = "IxledorBrush.RadioButton.Fill.True";
            }
        }

        /// <summary>
        /// Two flat keys plus Segment with Assigned and Unassigned. A caller must choose between
        /// those two for each segment.
        /// </summary>
        public static class Rating
        {
            public const string Background = "IxledorBrush.Rating.Background";
            public const string Border = "IxledorBrush.Rating.Border";

            public static class Segment
            {
                public const string Assigned = "IxledorBrush.Rating.Segment.Assigned";
                public const string Unassigned = "IxledorBrush.Rating.Segment.Unassigned";
            }
        }

        /// <summary>
        /// A single key, "IxledorBrush.RecordHub.RecordOpen".
        /// </summary>
        public static class RecordHub
        {
            public const string RecordOpen = "IxledorBrush.RecordHub.RecordOpen";
        }

        /// <summary>
        /// RecordLink holds nothing but the nested CommonStatusControl group, so it adds a segment
        /// to the C# path that does not appear in the key text.
        /// </summary>
        public static class RecordLink
        {
            /// <summary>
            /// The key strings in this group read "IxledorBrush.CommonStatusControl", not
            /// "IxledorBrush.RecordLink.CommonStatusControl". The theme entries must use the
            /// string exactly as written here.
            /// </summary>
            public static class CommonStatusControl
            {
                public static class Background
                {
                    public const string Default = "IxledorBrush.CommonStatusControl.Background.Default";
                    /// <summary>
                    /// Default and Primary are the only two background keys. A status control has
                    /// no MouseOver or Disabled key here.
                    /// </summary>
                    public const string Primary = "IxledorBrush.CommonStatusControl.Background.Primary";
                }
            }
        }

        /// <summary>
        /// Eleven flat keys, each repeating its field name exactly, PotencialContact included.
        /// Dictionary entries must use the same spellings.
        /// </summary>
        public static class RecordType
        {
            public const string Applicant = "IxledorBrush.RecordType.Applicant";
            public const string Company = "IxledorBrush.RecordType.Company";
            public const string Contact = "IxledorBrush.RecordType.Contact";
            public const string Interview = "IxledorBrush.RecordType.Interview";
            public const string Job = "IxledorBrush.RecordType.Job";
            public const string JobOffer = "IxledorBrush.RecordType.JobOffer";
            public const string PersonSubmission = "IxledorBrush.RecordType.PersonSubmission";
            public const string Placement = "IxledorBrush.RecordType.Placement";
            public const string PotencialContact = "IxledorBrush.RecordType.PotencialContact";
            public const string Reference = "IxledorBrush.RecordType.Reference";
            public const string User = "IxledorBrush.RecordType.User";
        }

        /// <summary>
        /// ScrollBar uses Pressed where most groups use Selected. Arrow, Button, ThumbTrack and
        /// Track together give twenty-eight keys, each set holding Default, Disabled, MouseOver and
        /// Pressed.
        /// </summary>
        public static class ScrollBar
        {
            public static class Arrow
            {
                public const string Default = "IxledorBrush.ScrollBar.Arrow.Default";
                public const string Disabled = "IxledorBrush.ScrollBar.Arrow.Disabled";
                public const string MouseOver = "IxledorBrush.ScrollBar.Arrow.MouseOver";
                public const string Pressed = "IxledorBrush.ScrollBar.Arrow.Pressed";
            }

            /// <summary>
            /// Inside ScrollBar the simple name Button means this nested class. The top-level
            /// button keys must be written IxledorBrush.Button from here.
            /// </summary>
            public static class Button
            {
                public static class Background
                {
                    public const string Default = "IxledorBrush.ScrollBar.Button.Background.Default";
                    public const string Disabled = "IxledorBrush.ScrollBar.Button.Background.Disabled";
                    public const string MouseOver = "IxledorBrush.ScrollBar.Button.Background.MouseOver";
                    public const string Pressed = "IxledorBrush.ScrollBar.Button.Background.Pressed";
                }

                public static class Border
                {
                    public const string Default = "IxledorBrush.ScrollBar.Button.Border.Default";
                    public const string Disabled = "IxledorBrush.ScrollBar.Button.Border.Disabled";
                    public const string MouseOver = "IxledorBrush.ScrollBar.Button.Border.MouseOver";
                    public const string Pressed = "IxledorBrush.ScrollBar.Button.Border.Pressed";
                }
            }

            /// <summary>
            /// ThumbTrack and Track are separate groups with parallel Background and Border sets.
            /// "IxledorBrush.ScrollBar.ThumbTrack.Border.Pressed" and
            /// "IxledorBrush.ScrollBar.Track.Border.Pressed" are distinct entries.
            /// </summary>
            public static class ThumbTrack
            {
                public static class Background
                {
                    public const string Default = "IxledorBrush.ScrollBar.ThumbTrack.Background.Default";
                    public const string Disabled = "IxledorBrush.ScrollBar.ThumbTrack.Background.Disabled";
                    public const string MouseOver = "IxledorBrush.ScrollBar.ThumbTrack.Background.MouseOver";
                    public const string Pressed = "IxledorBrush.ScrollBar.ThumbTrack.Background.Pressed";
                }

                public static class Border
                {
                    public const string Default = "IxledorBrush.ScrollBar.ThumbTrack.Border.Default";
                    public const string Disabled = "IxledorBrush.ScrollBar.ThumbTrack.Border.Disabled";
                    public const string MouseOver = "IxledorBrush.ScrollBar.ThumbTrack.Border.MouseOver";
                    public const string Pressed = "IxledorBrush.ScrollBar.ThumbTrack.Border.Pressed";
                }
            }

            public static class Track
            {
                public static class Background
                {
                    public const string Default = "IxledorBrush.ScrollBar.Track.Background.Default";
                    public const string Disabled = "IxledorBrush.ScrollBar.Track.Background.Disabled";
                    public const string MouseOver = "IxledorBrush.ScrollBar.Track.Background.MouseOver";
                    public const string Pressed = "IxledorBrush.ScrollBar.Track.Background.Pressed";
                }

                public static class Border
                {
                    public const string Default = "IxledorBrush.ScrollBar.Track.Border.Default";
                    public const string Disabled = "IxledorBrush.ScrollBar.Track.Border.Disabled";
                    public const string MouseOver = "IxledorBrush.ScrollBar.Track.Border.MouseOver";
                    public const string Pressed = "IxledorBrush.ScrollBar.Track.Border.Pressed";
                }
            }
        }

        /// <summary>
        /// The top-level Dark and Light keys, separate from Application.Separator,
        /// MenuItem.Separator and TabControl.Separator.
        /// </summary>
        public static class Separator
        {
            public const string Dark = "IxledorBrush.Separator.Dark";
            public const string Light = "IxledorBrush.Separator.Light";
        }

        /// <summary>
        /// Background and Line are flat. Thumb has Background and Border with the Pressed-based
        /// state set also used by ScrollBar.
        /// </summary>
        public static class Slider
        {
            public const string Background = "IxledorBrush.Slider.Background";
            public const string Line = "IxledorBrush.Slider.Line";

            public static class Thumb
            {
                public static class Background
                {
                    public const string Default = "IxledorBrush.Slider.Thumb.Background.Default";
                    public const string Disabled = "IxledorBrush.Slider.Thumb.Background.Disabled";
                    public const string MouseOver = "IxledorBrush.Slider.Thumb.Background.MouseOver";
                    public const string Pressed = "IxledorBrush.Slider.Thumb.Background.Pressed";
                }

                public static class Border
                {
                    public const string Default = "IxledorBrush.Slider.Thumb.Border.Default";
                    public const string Disabled = "IxledorBrush.Slider.Thumb.Border.Disabled";
                    public const string MouseOver = "IxledorBrush.Slider.Thumb.Border.MouseOver";
                    public const string Pressed = "IxledorBrush.Slider.Thumb.Border.Pressed";
                }
            }
        }

        /// <summary>
        /// Two flat keys, Background and Border.
        /// </summary>
        public static class Splitter
        {
            public const string Background = "IxledorBrush.Splitter.Background";
            public const string Border = "IxledorBrush.Splitter.Border";
        }

        /// <summary>
        /// Only Inactive and Live. Adding a field here whose text ended in UpdateToday, UpdateSoon
        /// or UpdateNow would give the same string as an UpdateStatus key, and both would then read
        /// one dictionary entry.
        /// </summary>
        public static class Status
        {
            public const string Inactive = "IxledorBrush.Status.Inactive";
            public const string Live = "IxledorBrush.Status.Live";
        }

        /// <summary>
        /// Thirteen flat keys. Jobs and JobOffers sit beside JobScanMatches, and each has its own
        /// text.
        /// </summary>
        public static class Submissions
        {
            public const string Applications = "IxledorBrush.Submissions.Applications";
            public const string Longlisted = "IxledorBrush.Submissions.Longlisted";
            public const string Shortlisted = "IxledorBrush.Submissions.Shortlisted";
            public const string CvSubmissions = "IxledorBrush.Submissions.CvSubmissions";
            public const string CvMarketed = "IxledorBrush.Submissions.CvMarketed";
            public const string Interviews = "IxledorBrush.Submissions.Interviews";
            public const string JobOffers = "IxledorBrush.Submissions.JobOffers";
            public const string Jobs = "IxledorBrush.Submissions.Jobs";
            public const string JobScanMatches = "IxledorBrush.Submissions.JobScanMatches";
            public const string Placements = "IxledorBrush.Submissions.Placements";
            public const string PrePlacements = "IxledorBrush.Submissions.PrePlacements";
            public const string PreSubmissions = "IxledorBrush.Submissions.PreSubmissions";
            public const string Meetings = "IxledorBrush.Submissions.Meetings";
        }

        /// <summary>
        /// The only tab control keys are the two separator states, Default and Selected.
        /// </summary>
        public static class TabControl
        {
            public static class Separator
            {
                public const string Default = "IxledorBrush.TabControl.Separator.Default";
                public const string Selected = "IxledorBrush.TabControl.Separator.Selected";
            }
        }

        /// <summary>
        /// Foreground has Default, MouseOver and Selected. There are no tab item background or
        /// disabled keys.
        /// </summary>
        public static class TabItem
        {
            public static class Foreground
            {
                public const string Default = "IxledorBrush.TabItem.Foreground.Default";
                public const string MouseOver = "IxledorBrush.TabItem.Foreground.MouseOver";
                public const string Selected = "IxledorBrush.TabItem.Foreground.Selected";
            }
        }

        /// <summary>
        /// Uses ReadOnly as a state. Background has Default, Disabled and ReadOnly; Border adds
        /// Focussed and MouseOver to those, for five; and Foreground has three.
        /// </summary>
        public static class TextBox
        {
            public const string Caret = "IxledorBrush.TextBox.Caret";
            public const string Selection = "IxledorBrush.TextBox.Selection";

            public static class Background
            {
                public const string Default = "IxledorBrush.TextBox.Background.Default";
                public const string Disabled = "IxledorBrush.TextBox.Background.Disabled";
                public const string ReadOnly = "IxledorBrush.TextBox.Background.ReadOnly";
            }

            public static class Border
            {
                public const string Default = "IxledorBrush.TextBox.Border.Default";
                public const string Disabled = "IxledorBrush.TextBox.Border.Disabled";
                public const string Focussed = "IxledorBrush.TextBox.Border.Focussed";
                public const string MouseOver = "IxledorBrush.TextBox.Border.MouseOver";
                public const string ReadOnly = "IxledorBrush.TextBox.Border.ReadOnly";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.TextBox.Foreground.Default";
                public const string Disabled = "IxledorBrush.TextBox.Foreground.Disabled";
                public const string ReadOnly = "IxledorBrush.TextBox.Foreground.ReadOnly";
            }
        }

        /// <summary>
        /// Three flat keys, Background, Border and Foreground, with no states.
        /// </summary>
        public static class ToolTip
        {
            public const string Background = "IxledorBrush.ToolTip.Background";
            public const string Border = "IxledorBrush.ToolTip.Border";
            public const string Foreground = "IxledorBrush.ToolTip.Foreground";
        }

        /// <summary>
        /// Background and Border use Default, Disabled, Focussed and MouseOver. Expander and
        /// Foreground swap Focussed for Selected, and Line has just Default and Disabled.
        /// </summary>
        public static class TreeView
        {
            public static class Background
            {
                public const string Default = "IxledorBrush.TreeView.Background.Default";
                public const string Disabled = "IxledorBrush.TreeView.Background.Disabled";
                public const string Focussed = "IxledorBrush.TreeView.Background.Focussed";
                public const string MouseOver = "IxledorBrush.TreeView.Background.MouseOver";
            }

            public static class Border
            {
                public const string Default = "IxledorBrush.TreeView.Border.Default";
                public const string Disabled = "IxledorBrush.TreeView.Border.Disabled";
                public const string Focussed = "IxledorBrush.TreeView.Border.Focussed";
                public const string MouseOver = "IxledorBrush.TreeView.Border.MouseOver";
            }

            public static class Expander
            {
                public const string Default = "IxledorBrush.TreeView.Expander.Default";
                public const string Disabled = "IxledorBrush.TreeView.Expander.Disabled";
                public const string MouseOver = "IxledorBrush.TreeView.Expander.MouseOver";
                public const string Selected = "IxledorBrush.TreeView.Expander.Selected";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.TreeView.Foreground.Default";
                public const string Disabled = "IxledorBrush.TreeView.Foreground.Disabled";
                public const string MouseOver = "IxledorBrush.TreeView.Foreground.MouseOver";
                public const string Selected = "IxledorBrush.TreeView.Foreground.Selected";
            }

            public static class Line
            {
                public const string Default = "IxledorBrush.TreeView.Line.Default";
                public const string Disabled = "IxledorBrush.TreeView.Line.Disabled";
            }
        }

        /// <summary>
        /// Background and Border use the same four states as TreeView's. Foreground has Selected in
        /// place of Focussed.
        /// </summary>
        public static class TreeViewItem
        {
            public static class Background
            {
                public const string Default = "IxledorBrush.TreeViewItem.Background.Default";
                public const string Disabled = "IxledorBrush.TreeViewItem.Background.Disabled";
                public const string Focussed = "IxledorBrush.TreeViewItem.Background.Focussed";
                public const string MouseOver = "IxledorBrush.TreeViewItem.Background.MouseOver";
            }

            public static class Border
            {
                public const string Default = "IxledorBrush.TreeViewItem.Border.Default";
                public const string Disabled = "IxledorBrush.TreeViewItem.Border.Disabled";
                public const string Focussed = "IxledorBrush.TreeViewItem.Border.Focussed";
                public const string MouseOver = "IxledorBrush.TreeViewItem.Border.MouseOver";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.TreeViewItem.Foreground.Default";
                public const string Disabled = "IxledorBrush.TreeViewItem.Foreground.Disabled";
                public const string MouseOver = "IxledorBrush.TreeViewItem.Foreground.MouseOver";
                public const string Selected = "IxledorBrush.TreeViewItem.Foreground.Selected";
            }
        }

        /// <summary>
        /// These key strings read "IxledorBrush.Status.", not "IxledorBrush.UpdateStatus.". They
        /// share that prefix with the Status class but have different final names, so none of them
        /// clash with its keys.
        /// </summary>
        public static class UpdateStatus
        {
            public const string UpdateToday = "IxledorBrush.Status.UpdateToday";
            public const string UpdateSoon = "IxledorBrush.Status.UpdateSoon";
            public const string UpdateNow = "IxledorBrush.Status.UpdateNow";
        }

        /// <summary>
        /// One key, the watermark foreground.
        /// </summary>
        public static class Watermark
        {
            public const string Foreground = "IxledorBrush.Watermark.Foreground";
        }

        /// <summary>
        /// Four flat keys, including Undefined. A caller with no other match can use that key.
        /// </summary>
        public static class WorkType
        {
            public const string Undefined = "IxledorBrush.WorkType.Undefined";
            public const string Contract = "IxledorBrush.WorkType.Contract";
            public const string Permanent = "IxledorBrush.WorkType.Permanent";
            public const string Temporary = "IxledorBrush.WorkType.Temporary";
        }

        /// <summary>
        /// The same twelve-key shape as ListBox under "IxledorBrush.WrapListBox.". The two groups
        /// share no entries.
        /// </summary>
        public static class WrapListBox
        {
            public static class Background
            {
                public const string Default = "IxledorBrush.WrapListBox.Background.Default";
                public const string Disabled = "IxledorBrush.WrapListBox.Background.Disabled";
                public const string MouseOver = "IxledorBrush.WrapListBox.Background.MouseOver";
                public const string Selected = "IxledorBrush.WrapListBox.Background.Selected";
            }

            public static class Border
            {
                public const string Default = "IxledorBrush.WrapListBox.Border.Default";
                public const string Disabled = "IxledorBrush.WrapListBox.Border.Disabled";
                public const string MouseOver = "IxledorBrush.WrapListBox.Border.MouseOver";
                public const string Selected = "IxledorBrush.WrapListBox.Border.Selected";
            }

            public static class Foreground
            {
                public const string Default = "IxledorBrush.WrapListBox.Foreground.Default";
                public const string Disabled = "IxledorBrush.WrapListBox.Foreground.Disabled";
                public const string MouseOver = "IxledorBrush.WrapListBox.Foreground.MouseOver";
                public const string Selected = "IxledorBrush.WrapListBox.Foreground.Selected";
            }
        }

        /// <summary>
        /// The same shape as ListBoxItem. Background and Border have three states each, and
        /// Foreground has only Disabled.
        /// </summary>
        public static class WrapListBoxItem
        {
            public static class Background
            {
                public const string Default = "IxledorBrush.WrapListBoxItem.Background.Default";
                public const string MouseOver = "IxledorBrush.WrapListBoxItem.Background.MouseOver";
                public const string Selected = "IxledorBrush.WrapListBoxItem.Background.Selected";
            }

            public static class Border
            {
                public const string Default = "IxledorBrush.WrapListBoxItem.Border.Default";
                public const string MouseOver = "IxledorBrush.WrapListBoxItem.Border.MouseOver";
                public const string Selected = "IxledorBrush.WrapListBoxItem.Border.Selected";
            }

            public static class Foreground
            {
                public const string Disabled = "IxledorBrush.WrapListBoxItem.Foreground.Disabled";
            }
        }
    }
}
