using System;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Language;
using Ixledor.Dramevio.Lib.Helpers;
using Ixledor.Dramevio.Lib.Language;
using Xunit;

namespace Ixledor.Tests.Language
{
    public class LanguageFileTests
    {
        [Fact]
        public void TheEmbeddedLanguageFilesGiveTheTextsAndAnUnknownKeyComesBackAsItself()
        {
            // As the launcher's App does at its start.
            IxledorLangLoader.LoadFromEmbedded();
            DramevioLangLoader.LoadFromEmbedded();

            Assert.Equal("The Outlook add-in needs an update, so Outlook will now close. Please open it again afterwards.",
                LangManager.FindLanguage("Language.Message.OutlookAddInUpdate"));
            Assert.Equal("Your passwords must match.", LangManager.FindLanguage("Language.Message.Your_Passwords_Must_Match"));

            Assert.Equal(("May", "Sep"), (DramevioLanguageHelper.GetMonthName(5), DramevioLanguageHelper.GetMonthName(9, true)));
            Assert.Equal(("Wednesday", "Wed", "W"), (DramevioLanguageHelper.GetWeekDayName(DayOfWeek.Wednesday),
                DramevioLanguageHelper.GetWeekDayName(DayOfWeek.Wednesday, DayNameOption.Short),
                DramevioLanguageHelper.GetWeekDayName(DayOfWeek.Wednesday, DayNameOption.FirstLetter)));
            var today = DateTime.Now.DayOfWeek;
            Assert.Equal(("Today", "Tomorrow"), (DramevioLanguageHelper.GetWeekDayNameTodayOrTomorrow(today),
                DramevioLanguageHelper.GetWeekDayNameTodayOrTomorrow((DayOfWeek)(((int)today + 1) % 7))));
            Assert.Equal("Must be at least 3 characters long.", DramevioLanguageHelper.GetMandatoryMinimumLengthRequiredText(3));

            Assert.Equal("Language.Message.NoFileHoldsThis", LangManager.FindLanguage("Language.Message.NoFileHoldsThis"));
        }
    }
}
