/*
 * Provides constant string keys, one for each word or phrase, sorted into nested static classes
 * for weekdays, messages, months, single words and tooltips. Each key is "Language." plus the
 * nested class path under IxledorLang plus the member name. For example, DaysOfWeek.Long.Friday
 * holds "Language.DaysOfWeek.Long.Friday". Because every member is const, its value is fixed into
 * referencing code at build time, so changing a key's text means rebuilding those callers too.
 * Only the keys live here; no display text for them appears in this file.
 */
namespace Ixledor.Common.Lib.Infrastructure.Language
{
    public static class IxledorLang
    {
        /// <summary>
        /// Weekday keys come in three nested sets, Long, Medium and Short, and each set has the
        /// same seven day members. The set name is part of the key, so Long.Monday and Short.Monday
        /// give different strings.
        /// </summary>
        public static class DaysOfWeek
        {
            /// <summary>
            /// Members are declared alphabetically, with Friday first and Wednesday last. Their
            /// source order therefore says nothing about weekday order, and any code that needs a
            /// calendar sequence must map days itself.
            /// </summary>
            public static class Long
            {
                /// <summary>
                /// Worked example of the key rule: nested path DaysOfWeek.Long plus member Friday
                /// gives "Language.DaysOfWeek.Long.Friday".
                /// </summary>
                public const string Friday = "Language.DaysOfWeek.Long.Friday";
                public const string Monday = "Language.DaysOfWeek.Long.Monday";
                public const string Saturday = "Language.DaysOfWeek.Long.Saturday";
                public const string Sunday = "Language.DaysOfWeek.Long.Sunday";
                public const string Thursday = "Language.DaysOfWeek.Long.Thursday";
                public const string Tuesday = "Language.DaysOfWeek.Long.Tuesday";
                public const string Wednesday = "Language.DaysOfWeek.Long.Wednesday";
            }
            /// <summary>
            /// This set has the same seven names as Long and Short, and only the middle key segment
            /// changes; Monday here gives "Language.DaysOfWeek.Medium.Monday". A string constant in
            /// SingleLine is also named Medium, but the two sit in different containers and do not
            /// clash.
            /// </summary>
            public static class Medium
            {
                public const string Friday = "Language.DaysOfWeek.Medium.Friday";
                public const string Monday = "Language.DaysOfWeek.Medium.Monday";
                public const string Saturday = "Language.DaysOfWeek.Medium.Saturday";
                public const string Sunday = "Language.DaysOfWeek.Medium.Sunday";
                public const string Thursday = "Language.DaysOfWeek.Medium.Thursday";
                public const string Tuesday = "Language.DaysOfWeek.Medium.Tuesday";
                public const string Wednesday = "Language.DaysOfWeek.Medium.Wednesday";
            }
            /// <summary>
            /// This is the third weekday set. A day added to one set and not the others leaves
            /// callers of the other sets without that key, so keep all three sets in step.
            /// </summary>
            public static class Short
            {
                public const string Friday = "Language.DaysOfWeek.Short.Friday";
                public const string Monday = "Language.DaysOfWeek.Short.Monday";
                public const string Saturday = "Language.DaysOfWeek.Short.Saturday";
                public const string Sunday = "Language.DaysOfWeek.Short.Sunday";
                public const string Thursday = "Language.DaysOfWeek.Short.Thursday";
                public const string Tuesday = "Language.DaysOfWeek.Short.Tuesday";
                public const string Wednesday = "Language.DaysOfWeek.Short.Wednesday";
            }
        }
        /// <summary>
        /// Keys for longer messages, kept apart from the SingleLine words. Member names mix
        /// PascalCase and underscore styles, and each key repeats the member name exactly;
        /// Please_Specify_New_Password gives "Language.Message.Please_Specify_New_Password".
        /// Renaming a member without changing its string, or the reverse, breaks the key rule that
        /// callers can read off the name.
        /// </summary>
        public static class Message
        {
            public const string ConfigurationEmptyFields = "Language.Message.ConfigurationEmptyFields";
            /// <summary>
            /// Underscores stay in the key as written, so the key carries them rather than spaces.
            /// </summary>
            public const string Please_Specify_New_Password = "Language.Message.Please_Specify_New_Password";
            public const string Web_Prompt = "Language.Message.Web_Prompt";
            public const string Your_Password_Minimum_Length = "Language.Message.Your_Password_Minimum_Length";
            public const string Your_Passwords_Must_Match = "Language.Message.Your_Passwords_Must_Match";
        }
        /// <summary>
        /// Month keys come in two nested sets, Long and Short, with twelve members each. As with
        /// weekdays, the set name is the middle segment of every key.
        /// </summary>
        public static class Month
        {
            /// <summary>
            /// Declared alphabetically, with April first and September last. January is the fifth
            /// member, so declaration order is not calendar order.
            /// </summary>
            public static class Long
            {
                public const string April = "Language.Month.Long.April";
                public const string August = "Language.Month.Long.August";
                public const string December = "Language.Month.Long.December";
                public const string February = "Language.Month.Long.February";
                public const string January = "Language.Month.Long.January";
                public const string July = "Language.Month.Long.July";
                public const string June = "Language.Month.Long.June";
                public const string March = "Language.Month.Long.March";
                public const string May = "Language.Month.Long.May";
                public const string November = "Language.Month.Long.November";
                public const string October = "Language.Month.Long.October";
                public const string September = "Language.Month.Long.September";
            }
            /// <summary>
            /// This set has the same twelve names as Long. Unlike DaysOfWeek there is no Medium
            /// month set, so code that picks a set by one shared name for both days and months
            /// cannot reach a Month.Medium.
            /// </summary>
            public static class Short
            {
                public const string April = "Language.Month.Short.April";
                public const string August = "Language.Month.Short.August";
                public const string December = "Language.Month.Short.December";
                public const string February = "Language.Month.Short.February";
                public const string January = "Language.Month.Short.January";
                public const string July = "Language.Month.Short.July";
                public const string June = "Language.Month.Short.June";
                public const string March = "Language.Month.Short.March";
                public const string May = "Language.Month.Short.May";
                public const string November = "Language.Month.Short.November";
                public const string October = "Language.Month.Short.October";
                public const string September = "Language.Month.Short.September";
            }
        }
        /// <summary>
        /// A flat list of keys for single words and short phrases, declared roughly alphabetically.
        /// Simple name lookup inside this class finds these members before any outer type or
        /// namespace of the same name, which matters for members such as Boolean, Month, Text and
        /// Type.
        /// </summary>
        public static class SingleLine
        {
            public const string Accepted = "Language.SingleLine.Accepted";
            public const string Active = "Language.SingleLine.Active";
            public const string Add = "Language.SingleLine.Add";
            public const string All = "Language.SingleLine.All";
            public const string Applied = "Language.SingleLine.Applied";
            public const string Ascending = "Language.SingleLine.Ascending";
            public const string Assign = "Language.SingleLine.Assign";
            public const string Available = "Language.SingleLine.Available";
            public const string Bcc = "Language.SingleLine.Bcc";
            /// <summary>
            /// Inside SingleLine, a bare Boolean means this string constant rather than
            /// System.Boolean. Code added within this class must qualify the system type.
            /// </summary>
            public const string Boolean = "Language.SingleLine.Boolean";
            public const string Calendar = "Language.SingleLine.Calendar";
            public const string Cancel = "Language.SingleLine.Cancel";
            public const string Cancelled = "Language.SingleLine.Cancelled";
            public const string Categories = "Language.SingleLine.Categories";
            public const string Category = "Language.SingleLine.Category";
            public const string Caution = "Language.SingleLine.Caution";
            public const string Cc = "Language.SingleLine.Cc";
            public const string Close = "Language.SingleLine.Close";
            public const string Closed = "Language.SingleLine.Closed";
            public const string Cloud = "Language.SingleLine.Cloud";
            public const string Confirm = "Language.SingleLine.Confirm";
            public const string Confirmation = "Language.SingleLine.Confirmation";
            public const string Continue = "Language.SingleLine.Continue";
            public const string Credentials = "Language.SingleLine.Credentials";
            public const string Current = "Language.SingleLine.Current";
            public const string Database = "Language.SingleLine.Database";
            public const string Database_Name = "Language.SingleLine.Database_Name";
            public const string Date = "Language.SingleLine.Date";
            /// <summary>
            /// day and Day differ only in the case of the first letter, in the member name and in
            /// the key. Any lookup that ignores case would merge them. The same lower and capital
            /// pairing appears for days, hours, minutes, month, records, today, tomorrow, week and
            /// year.
            /// </summary>
            public const string day = "Language.SingleLine.day";
            public const string Day = "Language.SingleLine.Day";
            /// <summary>
            /// The _letter members form their own family for day, hour, minute, month, week and
            /// year. Each is a separate key, such as "Language.SingleLine.day_letter", apart from
            /// the word forms.
            /// </summary>
            public const string day_letter = "Language.SingleLine.day_letter";
            /// <summary>
            /// Singular and plural forms are separate keys. Choosing between day and days for a
            /// count is left to the caller, because nothing here picks a form from a number.
            /// </summary>
            public const string days = "Language.SingleLine.days";
            public const string Days = "Language.SingleLine.Days";
            public const string Declined = "Language.SingleLine.Declined";
            public const string Delete = "Language.SingleLine.Delete";
            public const string Descending = "Language.SingleLine.Descending";
            public const string Description = "Language.SingleLine.Description";
            public const string Disabled = "Language.SingleLine.Disabled";
            public const string Display_Name = "Language.SingleLine.Display_Name";
            public const string Domain = "Language.SingleLine.Domain";
            public const string Done = "Language.SingleLine.Done";
            /// <summary>
            /// Dr, Miss, Mr, Mrs, Ms and Prof are spread through the alphabetical list rather than
            /// grouped. Search by member name to gather them.
            /// </summary>
            public const string Dr = "Language.SingleLine.Dr";
            public const string Duration = "Language.SingleLine.Duration";
            public const string Edit = "Language.SingleLine.Edit";
            public const string Ellipsis = "Language.SingleLine.Ellipsis";
            public const string Enabled = "Language.SingleLine.Enabled";
            public const string Error = "Language.SingleLine.Error";
            public const string Excluded = "Language.SingleLine.Excluded";
            public const string Exclusions = "Language.SingleLine.Exclusions";
            public const string Export = "Language.SingleLine.Export";
            public const string Fetching_data = "Language.SingleLine.Fetching_data";
            public const string Filter = "Language.SingleLine.Filter";
            public const string Find = "Language.SingleLine.Find";
            public const string Find_Columns = "Language.SingleLine.Find_Columns";
            public const string Flag = "Language.SingleLine.Flag";
            public const string Fourth = "Language.SingleLine.Fourth";
            public const string From = "Language.SingleLine.From";
            public const string General = "Language.SingleLine.General";
            public const string Getting_record_information = "Language.SingleLine.Getting_record_information";
            public const string Grid_Columns = "Language.SingleLine.Grid_Columns";
            public const string Group = "Language.SingleLine.Group";
            public const string Groups = "Language.SingleLine.Groups";
            public const string Hide = "Language.SingleLine.Hide";
            public const string High = "Language.SingleLine.High";
            public const string Highlighted = "Language.SingleLine.Highlighted";
            public const string Host = "Language.SingleLine.Host";
            /// <summary>
            /// There is no capitalized Hour member, only hour, hours and Hours. The lower and
            /// capital pairs are therefore not complete for every unit, so check that a member
            /// exists before relying on the pattern.
            /// </summary>
            public const string hour = "Language.SingleLine.hour";
            public const string hour_letter = "Language.SingleLine.hour_letter";
            public const string hours = "Language.SingleLine.hours";
            public const string Hours = "Language.SingleLine.Hours";
            public const string Id = "Language.SingleLine.Id";
            public const string Inactive = "Language.SingleLine.Inactive";
            public const string Include = "Language.SingleLine.Include";
            public const string Included = "Language.SingleLine.Included";
            public const string Information = "Language.SingleLine.Information";
            public const string Invalid = "Language.SingleLine.Invalid";
            public const string IxledorWebBrowser_ErrorMessage = "Language.SingleLine.IxledorWebBrowser_ErrorMessage";
            public const string Job = "Language.SingleLine.Job";
            /// <summary>
            /// Last_ and This_ period keys come in matching sets for Week, Month, Quarter and Year.
            /// Each maps to its own key, such as "Language.SingleLine.Last_Quarter".
            /// </summary>
            public const string Last_Month = "Language.SingleLine.Last_Month";
            public const string Last_Quarter = "Language.SingleLine.Last_Quarter";
            public const string Last_saved_on = "Language.SingleLine.Last_saved_on";
            public const string Last_Week = "Language.SingleLine.Last_Week";
            public const string Last_Year = "Language.SingleLine.Last_Year";
            public const string Leads = "Language.SingleLine.Leads";
            public const string Likelihood = "Language.SingleLine.Likelihood";
            public const string Links = "Language.SingleLine.Links";
            public const string Live = "Language.SingleLine.Live";
            public const string Load = "Language.SingleLine.Load";
            public const string Load_From_File = "Language.SingleLine.Load_From_File";
            public const string Loading = "Language.SingleLine.Loading";
            public const string Location = "Language.SingleLine.Location";
            public const string Login = "Language.SingleLine.Login";
            public const string Low = "Language.SingleLine.Low";
            /// <summary>
            /// Here Medium is a string key, "Language.SingleLine.Medium".
            /// IxledorLang.DaysOfWeek.Medium is a class holding weekday keys.
            /// </summary>
            public const string Medium = "Language.SingleLine.Medium";
            public const string Miles = "Language.SingleLine.Miles";
            public const string minute = "Language.SingleLine.minute";
            public const string minute_letter = "Language.SingleLine.minute_letter";
            public const string minutes = "Language.SingleLine.minutes";
            public const string Minutes = "Language.SingleLine.Minutes";
            public const string Miss = "Language.SingleLine.Miss";
            public const string Modified = "Language.SingleLine.Modified";
            public const string Modify = "Language.SingleLine.Modify";
            public const string month = "Language.SingleLine.month";
            /// <summary>
            /// Inside SingleLine, a bare Month means this constant, because the nearer member wins
            /// over the IxledorLang.Month class. Reach the class from here as IxledorLang.Month.
            /// </summary>
            public const string Month = "Language.SingleLine.Month";
            public const string month_letter = "Language.SingleLine.month_letter";
            public const string months = "Language.SingleLine.months";
            public const string Mr = "Language.SingleLine.Mr";
            public const string Mrs = "Language.SingleLine.Mrs";
            public const string Ms = "Language.SingleLine.Ms";
            public const string Name = "Language.SingleLine.Name";
            public const string New = "Language.SingleLine.New";
            public const string Next = "Language.SingleLine.Next";
            public const string No = "Language.SingleLine.No";
            public const string No_Data = "Language.SingleLine.No_Data";
            public const string No_Items = "Language.SingleLine.No_Items";
            public const string No_Restrictions = "Language.SingleLine.No_Restrictions";
            public const string None = "Language.SingleLine.None";
            public const string None_Required = "Language.SingleLine.None_Required";
            /// <summary>
            /// Not and NOT are two members whose keys differ only in letter case, so each must be
            /// referenced by its exact spelling.
            /// </summary>
            public const string Not = "Language.SingleLine.Not";
            public const string NOT = "Language.SingleLine.NOT";
            public const string Notify = "Language.SingleLine.Notify";
            public const string Now = "Language.SingleLine.Now";
            public const string Ok = "Language.SingleLine.Ok";
            public const string Open = "Language.SingleLine.Open";
            public const string Open_Outlook = "Language.SingleLine.Open_Outlook";
            public const string Option = "Language.SingleLine.Option";
            public const string Options = "Language.SingleLine.Options";
            /// <summary>
            /// Or and OR follow the same pattern as Not and NOT: two keys that differ only in case.
            /// </summary>
            public const string Or = "Language.SingleLine.Or";
            public const string OR = "Language.SingleLine.OR";
            public const string Overdue = "Language.SingleLine.Overdue";
            public const string Paid = "Language.SingleLine.Paid";
            public const string Password = "Language.SingleLine.Password";
            public const string Permissions = "Language.SingleLine.Permissions";
            public const string Placement = "Language.SingleLine.Placement";
            public const string Placements = "Language.SingleLine.Placements";
            public const string Port = "Language.SingleLine.Port";
            public const string Previous = "Language.SingleLine.Previous";
            public const string Privacy_Policy = "Language.SingleLine.Privacy_Policy";
            public const string Prof = "Language.SingleLine.Prof";
            public const string Querying_database = "Language.SingleLine.Querying_database";
            public const string record = "Language.SingleLine.record";
            public const string records = "Language.SingleLine.records";
            public const string Records = "Language.SingleLine.Records";
            public const string Records_Created = "Language.SingleLine.Records_Created";
            public const string Recurrence = "Language.SingleLine.Recurrence";
            /// <summary>
            /// A Refresh member also exists under Tooltip. The strings differ in their middle
            /// segment, "Language.SingleLine.Refresh" against "Language.Tooltip.Refresh", so they
            /// are separate entries.
            /// </summary>
            public const string Refresh = "Language.SingleLine.Refresh";
            public const string Registration = "Language.SingleLine.Registration";
            public const string Reinstate = "Language.SingleLine.Reinstate";
            public const string Remove = "Language.SingleLine.Remove";
            public const string Removed = "Language.SingleLine.Removed";
            public const string Report_Criteria = "Language.SingleLine.Report_Criteria";
            public const string Reset = "Language.SingleLine.Reset";
            public const string Retain = "Language.SingleLine.Retain";
            public const string Run = "Language.SingleLine.Run";
            public const string Save = "Language.SingleLine.Save";
            public const string Save_Password = "Language.SingleLine.Save_Password";
            public const string Saving = "Language.SingleLine.Saving";
            public const string Scheduled = "Language.SingleLine.Scheduled";
            public const string Search = "Language.SingleLine.Search";
            public const string Searches = "Language.SingleLine.Searches";
            public const string Second = "Language.SingleLine.Second";
            public const string Select = "Language.SingleLine.Select";
            public const string Selected = "Language.SingleLine.Selected";
            public const string Send = "Language.SingleLine.Send";
            public const string Server = "Language.SingleLine.Server";
            public const string Server_Name = "Language.SingleLine.Server_Name";
            public const string Set = "Language.SingleLine.Set";
            public const string Show = "Language.SingleLine.Show";
            public const string Show_Filter = "Language.SingleLine.Show_Filter";
            public const string Status = "Language.SingleLine.Status";
            public const string Summary = "Language.SingleLine.Summary";
            /// <summary>
            /// Inside SingleLine, a bare Text means this constant, so the System.Text namespace
            /// needs qualifying in code added here.
            /// </summary>
            public const string Text = "Language.SingleLine.Text";
            public const string Third = "Language.SingleLine.Third";
            public const string This_Month = "Language.SingleLine.This_Month";
            public const string This_Quarter = "Language.SingleLine.This_Quarter";
            public const string This_Week = "Language.SingleLine.This_Week";
            public const string This_Year = "Language.SingleLine.This_Year";
            public const string Time = "Language.SingleLine.Time";
            public const string Title = "Language.SingleLine.Title";
            public const string To = "Language.SingleLine.To";
            /// <summary>
            /// today and Today both exist, as do tomorrow and Tomorrow, but only the capitalized
            /// Yesterday does. A lowercase yesterday has no key.
            /// </summary>
            public const string today = "Language.SingleLine.today";
            public const string Today = "Language.SingleLine.Today";
            public const string tomorrow = "Language.SingleLine.tomorrow";
            public const string Tomorrow = "Language.SingleLine.Tomorrow";
            public const string Total = "Language.SingleLine.Total";
            /// <summary>
            /// Inside SingleLine, a bare Type resolves to this string constant before System.Type.
            /// Any reflection code added to this class must write System.Type.
            /// </summary>
            public const string Type = "Language.SingleLine.Type";
            public const string Unchanged = "Language.SingleLine.Unchanged";
            public const string User = "Language.SingleLine.User";
            /// <summary>
            /// User_Name and UserName are two members with two keys. Using one in place of the
            /// other reaches a different entry, and the same holds for the separate Name and
            /// Display_Name keys.
            /// </summary>
            public const string User_Name = "Language.SingleLine.User_Name";
            public const string UserName = "Language.SingleLine.UserName";
            public const string Warning = "Language.SingleLine.Warning";
            public const string week = "Language.SingleLine.week";
            public const string Week = "Language.SingleLine.Week";
            public const string week_letter = "Language.SingleLine.week_letter";
            public const string weeks = "Language.SingleLine.weeks";
            public const string year = "Language.SingleLine.year";
            public const string Year = "Language.SingleLine.Year";
            public const string year_letter = "Language.SingleLine.year_letter";
            public const string years = "Language.SingleLine.years";
            public const string Yes = "Language.SingleLine.Yes";
            public const string Yesterday = "Language.SingleLine.Yesterday";
        }
        /// <summary>
        /// Tooltip keys form their own group, even where a member name repeats one in SingleLine,
        /// as Refresh does.
        /// </summary>
        public static class Tooltip
        {
            public const string Caps_Warning = "Language.Tooltip.Caps_Warning";
            public const string ConnectedClientServer = "Language.Tooltip.ConnectedClientServer";
            public const string ConnectedCloud = "Language.Tooltip.ConnectedCloud";
            public const string NavigateBack = "Language.Tooltip.NavigateBack";
            public const string NavigateForward = "Language.Tooltip.NavigateForward";
            public const string Refresh = "Language.Tooltip.Refresh";
        }
    }
}
