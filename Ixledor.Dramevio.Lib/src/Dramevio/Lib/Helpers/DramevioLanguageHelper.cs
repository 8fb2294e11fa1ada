/*
 * Builds localized date and validation text by looking up keys through LangManager.FindLanguage.
 * GetWeekDayNameTodayOrTomorrow swaps a weekday for the words for today or tomorrow when it
 * matches the local clock, and otherwise hands off to GetWeekDayName, which picks a medium or long
 * day name and can cut it to its first letter. GetMonthName does the same for months 1 to 12, and
 * GetMandatoryMinimumLengthRequiredText formats a singular or plural minimum-length message.
 */
using System;
using Ixledor.Common.Lib.Infrastructure;

namespace Ixledor.Dramevio.Lib.Helpers
{
    public static class DramevioLanguageHelper
    {
        public static string GetWeekDayNameTodayOrTomorrow(DayOfWeek dayOfWeek, DayNameOption option = DayNameOption.Long)
        {
            DayOfWeek todayDayOfWeek = DateTime.Now.DayOfWeek;
            // DayOfWeek runs from 0 for Sunday to 6 for Saturday, so adding one and taking modulo
            // 7 wraps the week: on a Saturday, 6 + 1 = 7 and 7 % 7 = 0, giving Sunday.
            DayOfWeek tomorrowDayOfWeek = (DayOfWeek)(((int)DateTime.Now.DayOfWeek + 1) % 7);

            // Only the weekday is compared, not a date, so any Monday counts as today when the
            // clock reads Monday.
            if (dayOfWeek == todayDayOfWeek)
            {
                return LangManager.FindLanguage("Language.SingleLine.Today");
            }

            if (dayOfWeek == tomorrowDayOfWeek)
            {
                return LangManager.FindLanguage("Language.SingleLine.Tomorrow");
            }

            return GetWeekDayName(dayOfWeek, option);
        }

        /// <summary>
        /// The option chooses the key set: Short uses the Medium keys, while Long and FirstLetter
        /// both use the Long keys; FirstLetter is then trimmed after the lookup.
        /// </summary>
        public static string GetWeekDayName(DayOfWeek dayOfWeek, DayNameOption option = DayNameOption.Long)
        {
			// Stays null if dayOfWeek is outside the seven named values, and in that case null is
			// returned.
			string weekDayName = null;

            switch (dayOfWeek)
            {
                case DayOfWeek.Sunday:
					weekDayName = LangManager.FindLanguage(option == DayNameOption.Short ? "Language.DaysOfWeek.Medium.Sunday" : "Language.DaysOfWeek.Long.Sunday"); 
                    break;
                case DayOfWeek.Monday:
					weekDayName = LangManager.FindLanguage(option == DayNameOption.Short ? "Language.DaysOfWeek.Medium.Monday" : "Language.DaysOfWeek.Long.Monday"); 
                    break;
                case DayOfWeek.Tuesday:
					weekDayName = LangManager.FindLanguage(option == DayNameOption.Short ? "Language.DaysOfWeek.Medium.Tuesday" : "Language.DaysOfWeek.Long.Tuesday"); 
                    break;
                case DayOfWeek.Wednesday:
					weekDayName = LangManager.FindLanguage(option == DayNameOption.Short ? "Language.DaysOfWeek.Medium.Wednesday" : "Language.DaysOfWeek.Long.Wednesday"); 
                    break;
                case DayOfWeek.Thursday:
					weekDayName = LangManager.FindLanguage(option == DayNameOption.Short ? "Language.DaysOfWeek.Medium.Thursday" : "Language.DaysOfWeek.Long.Thursday"); 
                    break;
                case DayOfWeek.Friday:
					weekDayName = LangManager.FindLanguage(option == DayNameOption.Short ? "Language.DaysOfWeek.Medium.Friday" : "Language.DaysOfWeek.Long.Friday"); 
                    break;
                case DayOfWeek.Saturday:
					weekDayName = LangManager.FindLanguage(option == DayNameOption.Short ? "Language.DaysOfWeek.Medium.Saturday" : "Language.DaysOfWeek.Long.Saturday");
                    break;
            }

			// Only FirstLetter trims; the null-or-empty check keeps Substring from being called on
			// a missing name, which is returned unchanged. For example, the long name for Monday
			// is cut to its first character.
			if (option == DayNameOption.FirstLetter && !String.IsNullOrEmpty(weekDayName) && weekDayName.Length > 0)
			{
				weekDayName = weekDayName.Substring(0, 1);
			}

            return weekDayName;
        }

        /// <summary>
        /// This method is a helper which returns either the abbreviated or full month name, for a given month number, from the language table
        /// </summary>
        /// <param name="monthNumber">A number between 1 and 12 which represents a month</param>
        /// <param name="useShort">If this is true, then the returned month name will be an abbreviation, otherwise in the format of a full month name</param>
        /// <returns>A string which is a month name based on the parameters</returns>
        public static string GetMonthName(int monthNumber, bool useShort = false)
        {
            // Months are 1-based; any number outside 1 to 12, such as 0 or 13, falls to the
            // default and returns an empty string instead of throwing.
            switch (monthNumber)
            {
                case 1:
                    return LangManager.FindLanguage(useShort ? "Language.Month.Short.January" : "Language.Month.Long.January");
                case 2:
                    return LangManager.FindLanguage(useShort ? "Language.Month.Short.February" : "Language.Month.Long.February");
                case 3:
                    return LangManager.FindLanguage(useShort ? "Language.Month.Short.March" : "Language.Month.Long.March");
                case 4:
                    return LangManager.FindLanguage(useShort ? "Language.Month.Short.April" : "Language.Month.Long.April");
                case 5:
                    return LangManager.FindLanguage(useShort ? "Language.Month.Short.May" : "Language.Month.Long.May");
                case 6:
                    return LangManager.FindLanguage(useShort ? "Language.Month.Short.June" : "Language.Month.Long.June");
                case 7:
                    return LangManager.FindLanguage(useShort ? "Language.Month.Short.July" : "Language.Month.Long.July");
                case 8:
                    return LangManager.FindLanguage(useShort ? "Language.Month.Short.August" : "Language.Month.Long.August");
                case 9:
                    return LangManager.FindLanguage(useShort ? "Language.Month.Short.September" : "Language.Month.Long.September");
                case 10:
                    return LangManager.FindLanguage(useShort ? "Language.Month.Short.October" : "Language.Month.Long.October");
                case 11:
                    return LangManager.FindLanguage(useShort ? "Language.Month.Short.November" : "Language.Month.Long.November");
                case 12:
                    return LangManager.FindLanguage(useShort ? "Language.Month.Short.December" : "Language.Month.Long.December");
                default:
                    return "";
            }
        }


		/// <summary>
		/// A required length of exactly 1 picks the singular key and any other value, including 0
		/// or a negative, picks the plural one; String.Format then puts the number into the {0}
		/// placeholder of the looked-up text, if it has one.
		/// </summary>
		public static string GetMandatoryMinimumLengthRequiredText(int lengthRequired)
		{
			return String.Format(LangManager.FindLanguage(
				lengthRequired == 1 ? "Language.Message.Validation.MustBeAtLeastCharacterLong" : "Language.Message.Validation.MustBeAtLeastCharactersLong"),
					 lengthRequired);
		}
	}
}
