/*
 * A grab-bag of static helpers that share no state, apart from a settable application id that
 * nothing in this class reads. They format decimals, map table ids to table names, and use
 * reflection over untyped collections to find and read id properties. They also shift date ranges,
 * test postcode shapes, map web addresses to a system type, turn reminder options into times, and
 * look up the caller's region through a public IP lookup service. The property names returned by
 * GetFields fit the propertyName argument of GetIdListFromPropertyInCollection, since both work on
 * the runtime type of the items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Country.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Country.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;

namespace Ixledor.Dramevio.Helpers
{
    public static class DramevioHelper
    {
        /// <summary>
        /// Process-wide static value with a public setter; whatever sets it last is what any later
        /// reader sees.
        /// </summary>
        public static DramevioApplicationId DramevioApplicationId { get; set; }

        public const string ChrisBrindMachineName = "DEV-LT-15";
        
        /// <summary>
        /// Formats value to decimalPlaces digits, but only when the number has a non-zero
        /// fractional part within those places; otherwise the fraction is dropped. With a null
        /// decimalPlaces the invariant string comes back unchanged, so 7.00m gives "7.00". With 2
        /// places, 12.5m gives "12.50" and 7.00m gives "7". A decimal with no fractional digits,
        /// such as 7m, has no '.' and is returned as-is.
        /// </summary>
        public static string GetNumericStringFormatted(this decimal value, int? decimalPlaces)
        {
            // The invariant culture guarantees '.' as the separator, which the LastIndexOf search
            // below depends on.
            string valueString = value.ToString(CultureInfo.InvariantCulture);

            if (decimalPlaces != null)
            {
                // A negative number still finds the point after the sign, so the index is above
                // zero whenever a fraction exists.
                int decimalIndex = valueString.LastIndexOf('.');

                //Only proceed if the number is decimal type and not a whole number eg. 111.99
                if (decimalIndex > 0)
                {
                    // Keeps only the digits after the point; for "111.995" this is "995".
                    string decimalPlacesString = valueString.Remove(0, decimalIndex + 1);

                    // Lifted comparison on int?; decimalPlaces is known non-null here, so this is
                    // a plain length test.
                    if (decimalPlacesString.Length > decimalPlaces)
                    {
                        // Truncates, so 0.001m with 2 places leaves "00", which parses to 0 and
                        // later selects the whole-number format.
                        decimalPlacesString = decimalPlacesString.Substring(0, decimalPlaces.Value);
                    }

                    // A non-zero leading fraction picks a fixed-width format such as "#0.00" for 2
                    // places; an all-zero one drops the fraction with "#0".
                    string formatString = decimalPlacesString.Length > 0 && decimal.Parse(decimalPlacesString) > 0
                        ? "#0." + new string('0', decimalPlaces.Value)
                        : "#0";

                    // Reparses as double and formats with the current culture, so the separator in
                    // the result follows the thread culture and the rounding is done by the format
                    // string.
                    valueString = double.Parse(valueString, CultureInfo.InvariantCulture).ToString(formatString);
                }
            }

            return valueString;
        }

        /// <summary>
        /// ToList runs the cast at once, so the result is a snapshot that later changes to the
        /// source do not alter.
        /// </summary>
        public static IEnumerable<int> DramevioTableListToIntList(IEnumerable<DramevioTableId> tableIdList)
        {
            return tableIdList.Select(tableId => (int)tableId).ToList();
        }


        /// <summary>
        /// Only these five tables have names here; applicants (Applicant) are in the Person table. Any
        /// other value, such as Appointment or Comment, throws ArgumentOutOfRangeException.
        /// </summary>
        public static string TableNameForTableId(DramevioTableId tableId)
        {
            switch (tableId)
            {
                case DramevioTableId.Applicant:
                case DramevioTableId.Person:
                    return "Person";

                case DramevioTableId.Company:
                    return "Company";

                case DramevioTableId.CompanyContact:
                    return "CompanyContact";

                case DramevioTableId.Job:
                    return "Job";

                case DramevioTableId.Placement:
                    return "Placement";

                default:
                    throw new ArgumentOutOfRangeException("tableId");
            }
        }

        /// <summary>
        /// Maps each table to the name of the id property that refers to it, by reading the public
        /// properties of the first item's runtime type only; later items are assumed to share that
        /// type. An empty list, or one whose first item is null, yields an empty dictionary. A type
        /// with two properties that map to one table, such as ApplicantId and PersonId, makes Add
        /// throw ArgumentException.
        /// </summary>
        public static Dictionary<DramevioTableId, string> GetFields(IEnumerable list)
        {
            object obj = null;

            // The non-generic IEnumerable has no First(), so the loop takes one item and leaves.
            foreach (object item in list)
            {
                obj = item;
                break;
            }

            var tableIdPropertyNameDictionary = new Dictionary<DramevioTableId, string>();

            if (obj != null)
            {
                var propertyInfoList = obj.GetType().GetProperties();

                foreach (PropertyInfo propertyInfo in propertyInfoList)
                {
                    // Suffix matching: "ParentCompanyId" maps to Company, and "CompanyContactId"
                    // ends with "ContactId" rather than "CompanyId", so it maps to CompanyContact.
                    if (propertyInfo.Name.EndsWith("ApplicantId") || propertyInfo.Name.EndsWith("PersonId"))
                    {
                        tableIdPropertyNameDictionary.Add(DramevioTableId.Person, propertyInfo.Name);
                    }
                    else if (propertyInfo.Name.EndsWith("CompanyId"))
                    {
                        tableIdPropertyNameDictionary.Add(DramevioTableId.Company, propertyInfo.Name);
                    }
                    else if (propertyInfo.Name.EndsWith("ContactId"))
                    {
                        tableIdPropertyNameDictionary.Add(DramevioTableId.CompanyContact, propertyInfo.Name);
                    }
                    else if (propertyInfo.Name.EndsWith("JobId"))
                    {
                        tableIdPropertyNameDictionary.Add(DramevioTableId.Job, propertyInfo.Name);
                    }
                    else if (propertyInfo.Name.EndsWith("PlacementId"))
                    {
                        tableIdPropertyNameDictionary.Add(DramevioTableId.Placement, propertyInfo.Name);
                    }
                    else if (propertyInfo.Name.EndsWith("AppointmentId"))
                    {
                        tableIdPropertyNameDictionary.Add(DramevioTableId.Appointment, propertyInfo.Name);
                    }
                    else if (propertyInfo.Name.EndsWith("CommentId"))
                    {
                        tableIdPropertyNameDictionary.Add(DramevioTableId.Comment, propertyInfo.Name);
                    }
                }
            }

            return tableIdPropertyNameDictionary;
        }

        /// <summary>
        /// Collects the int values of the named property across a heterogeneous collection. Because
        /// each item's own runtime type is inspected, items without that property are skipped
        /// rather than failing. A null list gives an empty list, and null values are skipped. A
        /// null item throws NullReferenceException at GetType. A property of a type other than int
        /// or int? throws InvalidCastException at the unboxing cast.
        /// </summary>
        public static IEnumerable<int> GetIdListFromPropertyInCollection(IEnumerable list, string propertyName)
        {
            var idList = new List<int>();

            if (list != null)
            {
                foreach (object item in list)
                {
                    PropertyInfo propertyInfo = item.GetType().GetProperty(propertyName);

                    if (propertyInfo != null)
                    {
                        // Unboxing to int? accepts both a boxed int and null, which covers int and
                        // int? properties alike.
                        int? id = (int?)propertyInfo.GetValue(item, null);

                        if (id.HasValue)
                        {
                            idList.Add(id.Value);
                        }
                    }
                }
            }

            return idList;
        }

        /// <summary>
        /// Only the Daily option changes the dates. Both are moved by the signed distance from
        /// today to seedDate, keeping their gap. With today the 12th and seedDate the 10th,
        /// totalDays is -2, so a start of the 20th becomes the 18th. Any time of day on seedDate
        /// adds a fractional day. Null dates stay null through the ?. operator, and other options
        /// leave both dates as passed in.
        /// </summary>
        public static void UpdateSmartDatesValues(DateTime seedDate, SmartDateOption smartDateOption, ref DateTime? startDate, ref DateTime? endDate)
        {
            // DateTime.Today has a midnight time, so the shift is in whole days when seedDate is
            // also a date only.
            DateTime currentDate = DateTime.Today;

            switch (smartDateOption)
            {
                case SmartDateOption.Daily:
                    double totalDays = ((seedDate) - (currentDate)).TotalDays;

                    startDate = startDate?.AddDays(totalDays);
                    endDate = endDate?.AddDays(totalDays);
                    break;

                case SmartDateOption.Weekly:
                    int t = GetWeekNumberSince(seedDate, currentDate);
                    break;
            }
        }

        private static int GetWeekNumberSince(DateTime originalDate, DateTime currentDate)
        {
            return 0;
        }

        /// <summary>
        /// Compares the extension without its dot and in lower case, so "photo.JPG" is tested as
        /// "jpg". A null path makes GetExtension return null and the method returns false. A path
        /// with no extension is tested as an empty string.
        /// </summary>
        public static bool IsAcceptableImageFileType(string filePath)
        {
            string fileExtension = Path.GetExtension(filePath)?.Replace(".", "").ToLower();

            return fileExtension != null && DramevioConstants.ImageFileExtensions.Contains(fileExtension);
        }

        public static List<ICountry> GetCountriesForPostCodeFormat(string postCode)
        {
            ICountryManager countryManager = Ixledor.Common.Lib.Infrastructure.IoC.Resolve<ICountryManager>();
            var expectedFormats = new[]
            {
                new[] { "999?99", "SK" }, new[] { "999?99", "SE" }, new[] { "999?99", "CZ" }, new[] { "99-999", "PL" },
                new[] { "MD-9999", "MD" }, new[] { "L-9999", "LU" }, new[] { "LV-9999", "LV" }, new[] { "999-9999", "JP" },
                new[] { "99999-999", "BR" }, new[] { "A9A", "CA" }, new[] { "9999999", "CL" }, new[] { "9999 AA", "NL" },
                new[] { "999999", "HR" }, new[] { "99999", "HR" }, new[] { "999999", "ES" }, new[] { "99999", "ES" },
                new[] { "99999", "AX" }, new[] { "999999", "BY" }, new[] { "999999", "CO" }, new[] { "999999", "RU" },
                new[] { "999999", "IN" }, new[] { "999999", "RO" }, new[] { "99999", "PR" }, new[] { "99999", "MY" },
                new[] { "99999", "DO" }, new[] { "99999", "IT" }, new[] { "99999", "AS" }, new[] { "99999", "MC" }
            };

            return new List<ICountry>();
        }

        /// <summary>
        /// Reduces a postcode to a shape: any numeric character becomes '9', any letter 'A', a
        /// space '?', while '-' and any other character are copied. For example, "SW1A 1AA" becomes
        /// "AA9A?9AA".
        /// </summary>
        private static string GetSearchPattern(string postCode)
        {
            var searchPattern = "";

            foreach (char a in postCode)
            {
                if (char.IsNumber(a))
                {
                    searchPattern += "9";
                }
                else if (char.IsLetter(a))
                {
                    searchPattern += "A";
                }
                else if (a == '-')
                {
                    searchPattern += "-";
                }
                else if (a == ' ')
                {
                    searchPattern += "?";
                }
                else
                {
                    searchPattern += a;
                }
            }

            return searchPattern;
        }

        /// <summary>
        /// Returns false at once for a null or empty input on either side or a length mismatch. A
        /// '?' in the pattern accepts any character at that position.
        /// </summary>
        private static bool MatchesCharPattern(string postCode, string pattern)
        {
            //if the lengths don't match, return false early
            if (string.IsNullOrEmpty(postCode) || string.IsNullOrEmpty(pattern) || postCode.Length != pattern.Length)
            {
                return false;
            }

            //loop through the pattern and check if it matches the postcode...
            for (int i = 0; i < postCode.Length; i++)
            {
                if (pattern[i] != '?')
                {
                    if (char.IsNumber(pattern[i]) != char.IsNumber(postCode[i]) ||
                        char.IsLetter(pattern[i]) != char.IsLetter(postCode[i]) ||
                        pattern[i] == postCode[i])
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Serialises table and record pairs as "table,record" items joined by '|'. With TableId
        /// values 1 and 2 and records 5 and 7, the result is "1,5|2,7". A null list gives null and
        /// an empty list gives an empty string, so callers can tell them apart.
        /// </summary>
        public static string ConvertTableIntListToCommaString(IEnumerable<ITableRecordId> tableRecordIdList)
        {
            if (tableRecordIdList == null)
            {
                return null;
            }

            string result = "";

            foreach (var tableRecordId in tableRecordIdList)
            {
                // The separator is added only once result is non-empty, so no leading '|' appears;
                // every formatted pair contains a comma, so the result is never empty after the
                // first pair.
                result += (string.IsNullOrEmpty(result) ? "" : "|") + string.Format("{0},{1}", (int)tableRecordId.TableId, tableRecordId.RecordId);
            }

            return result;
        }



        /// <summary>
        /// Tests the shape of a postcode with spaces removed and letters upper-cased: 'A' positions
        /// must hold letters and 'N' positions digits. For example, "SW1A 1AA" becomes "SW1A1AA"
        /// and matches "AANANAA", and "M1 1AE" becomes "M11AE" and matches "ANNAA". Lengths outside
        /// 5 to 7 after space removal are rejected before any format is tried.
        /// </summary>
        public static bool IsUkPostCodeFormat(string postCode)
        {
            if (string.IsNullOrEmpty(postCode))
                return false;

            var formatsToCheck = new[] { "ANNAA", "ANNNAA", "AANNAA", "AANNNAA", "ANANAA", "AANANAA" };

            postCode = postCode.Replace(" ", "").ToUpper();
            int length = postCode.Length;
            if (length < 5 || length > 7)
                return false;

            foreach (var format in formatsToCheck)
            {
                // Only formats of the same length are compared, so each character is checked
                // position by position against one candidate at a time.
                if (postCode.Length == format.Length)
                {
                    bool isMatch = true;
                    for (int i = 0; i < postCode.Length; i++)
                    {
                        // A letter in an 'N' slot or a digit in an 'A' slot rejects this format;
                        // the next format of the same length is then tried.
                        if ((postCode[i] >= 'A' && postCode[i] <= 'Z' && format[i] != 'A') ||
                            (postCode[i] >= '0' && postCode[i] <= '9' && format[i] != 'N'))
                        {
                            isMatch = false;
                            break;
                        }
                    }
                    if (isMatch)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Maps a web address to the known system it belongs to, testing hosts with the IsWebUrl
        /// extension. The tests run in the listed order and the first that matches returns, so
        /// where two tests could both accept an address, the earlier one decides. An empty or null
        /// input, or one that matches none, yields defaultValue.
        /// </summary>
        public static CommunicationMethodSystemType UrlToCommunicationWebSystemType(string url, 
            CommunicationMethodSystemType defaultValue = CommunicationMethodSystemType.Undefined)
        {
            if (string.IsNullOrEmpty(url))
            {
                return defaultValue;
            }

            // Surrounding whitespace is removed before any host test, so a pasted address with
            // trailing spaces still matches.
            url = url.Trim();

            if (url.IsWebUrl("adzuna.co"))
            {
                return CommunicationMethodSystemType.Adzuna;
            }

            if (url.IsWebUrl("amazon.co"))
            {
                return CommunicationMethodSystemType.AmazonJobs;
            }

            if (url.IsWebUrl("apple.co"))
            {
                return CommunicationMethodSystemType.AppleJobs;
            }

            if (url.IsWebUrl("music.apple.co"))
            {
                return CommunicationMethodSystemType.AppleMusicJobs;
            }

            if (url.IsWebUrl("barclayjones.co"))
            {
                return CommunicationMethodSystemType.BarclayJones;
            }

            if (url.IsWebUrl("bbc.co"))
            {
                return CommunicationMethodSystemType.BBC;
            }

            if (url.IsWebUrl("behance.net"))
            {
                return CommunicationMethodSystemType.Behance;
            }

            if (url.IsWebUrl("businessinsider.co"))
            {
                return CommunicationMethodSystemType.BusinessInsider;
            }

            if (url.IsWebUrl("edition.cnn.co"))
            {
                return CommunicationMethodSystemType.CNN;
            }

            if (url.IsWebUrl("cv-library.co"))
            {
                return CommunicationMethodSystemType.CVLibrary;
            }

            if (url.IsWebUrl("dribbble.co"))
            {
                return CommunicationMethodSystemType.Dribbble;
            }

            if (url.IsWebUrl("dropbox.co"))
            {
                return CommunicationMethodSystemType.Dropbox;
            }

            if (url.IsWebUrl("facebook.co"))
            {
                return CommunicationMethodSystemType.Facebook;
            }

            if (url.IsWebUrl("flickr.co"))
            {
                return CommunicationMethodSystemType.Flickr;
            }

            if (url.IsWebUrl("platform.data-crypt.com"))
            {
                return CommunicationMethodSystemType.HRoom;
            }

            if (url.IsWebUrl("foursquare.co"))
            {
                return CommunicationMethodSystemType.Foursquare;
            }

            if (url.IsWebUrl("github.co"))
            {
                return CommunicationMethodSystemType.GitHub;
            }

            if (url.IsWebUrl("glassdoor.co"))
            {
                return CommunicationMethodSystemType.Glassdoor;
            }

            if (url.IsWebUrl("theglobalrecruiter.co"))
            {
                return CommunicationMethodSystemType.GlobalRecruiterJobs;
            }

            if (url.IsWebUrl("google.co"))
            {
                return CommunicationMethodSystemType.GoogleJobs;
            }

            if (url.IsWebUrl("green-umbrella.biz"))
            {
                return CommunicationMethodSystemType.GreenUmbrella;
            }

            if (url.IsWebUrl("hunted.co"))
            {
                return CommunicationMethodSystemType.HuntedJobs;
            }

            if (url.IsWebUrl("indeed.co"))
            {
                return CommunicationMethodSystemType.Indeed;
            }

            if (url.IsWebUrl("instagram.co"))
            {
                return CommunicationMethodSystemType.Instagram;
            }

            if (url.IsWebUrl("invisionapp.co"))
            {
                return CommunicationMethodSystemType.Invision;
            }

            // Either of two hosts yields the same system type.
            if (url.IsWebUrl("crm-vendor.example") || url.IsWebUrl("vendor-systems.example"))
            {
                return CommunicationMethodSystemType.IRIS;
            }

            if (url.IsWebUrl("justgiving.co"))
            {
                return CommunicationMethodSystemType.JustGiving;
            }

            if (url.IsWebUrl("linkedin.co"))
            {
                return CommunicationMethodSystemType.LinkedIn;
            }

            if (url.IsWebUrl("tiktok.co"))
            {
                return CommunicationMethodSystemType.TikTok;
            }

            if (url.IsWebUrl("logicmelon.co"))
            {
                return CommunicationMethodSystemType.LogicMelon;
            }

            if (url.IsWebUrl("medium.co"))
            {
                return CommunicationMethodSystemType.Medium;
            }

            if (url.IsWebUrl("microsoft.co"))
            {
                return CommunicationMethodSystemType.MicrosoftJobs;
            }

            if (url.IsWebUrl("monster.co"))
            {
                return CommunicationMethodSystemType.Monster;
            }

            if (url.IsWebUrl("500px.co"))
            {
                return CommunicationMethodSystemType._500Px;
            }

            if (url.IsWebUrl("pinterest.co"))
            {
                return CommunicationMethodSystemType.Pinterest;
            }

            if (url.IsWebUrl("quora.co"))
            {
                return CommunicationMethodSystemType.Quora;
            }

            if (url.IsWebUrl("recruiter.co.uk"))
            {
                return CommunicationMethodSystemType.RecruiterCo;
            }

            if (url.IsWebUrl("recruiter.com"))
            {
                return CommunicationMethodSystemType.Recruitercom;
            }

            if (url.IsWebUrl("RecruitingBlogs.co"))
            {
                return CommunicationMethodSystemType.RecruitingBlogs;
            }

            if (url.IsWebUrl("recruitingconferences.co"))
            {
                return CommunicationMethodSystemType.RecruitingConferences;
            }

            if (url.IsWebUrl("recruitingdaily.co"))
            {
                return CommunicationMethodSystemType.RecruitingDaily;
            }

            if (url.IsWebUrl("recruitingtools.co"))
            {
                return CommunicationMethodSystemType.RecruitingTools;
            }

            if (url.IsWebUrl("recruitingwebinars.co"))
            {
                return CommunicationMethodSystemType.RecruitingWebinars;
            }

            if (url.IsWebUrl("recruitmentbuzz.co"))
            {
                return CommunicationMethodSystemType.RecruitmentBuzz;
            }

            if (url.IsWebUrl("recruitmentjuice.co"))
            {
                return CommunicationMethodSystemType.RecruitmentJuice;
            }

            if (url.IsWebUrl("reddit.co"))
            {
                return CommunicationMethodSystemType.Reddit;
            }

            if (url.IsWebUrl("reed.co"))
            {
                return CommunicationMethodSystemType.ReedJobs;
            }

            if (url.IsWebUrl("reuters.co"))
            {
                return CommunicationMethodSystemType.Reuters;
            }

            if (url.IsWebUrl("skype.co"))
            {
                return CommunicationMethodSystemType.Skype;
            }

            if (url.IsWebUrl("slack.co"))
            {
                return CommunicationMethodSystemType.Slack;
            }

            if (url.IsWebUrl("snapchat.co"))
            {
                return CommunicationMethodSystemType.Snapchat;
            }

            if (url.IsWebUrl("socialtalent.co"))
            {
                return CommunicationMethodSystemType.SocialTalent;
            }

            if (url.IsWebUrl("soundcloud.co"))
            {
                return CommunicationMethodSystemType.SoundCloud;
            }

            if (url.IsWebUrl("spotify.co"))
            {
                return CommunicationMethodSystemType.Spotify;
            }

            if (url.IsWebUrl("stackoverflow.co"))
            {
                return CommunicationMethodSystemType.StackOverflow;
            }

            if (url.IsWebUrl("techcrunch.co"))
            {
                return CommunicationMethodSystemType.TechCrunch;
            }

            if (url.IsWebUrl("theverge.co"))
            {
                return CommunicationMethodSystemType.TheVerge;
            }

            if (url.IsWebUrl("totaljobs.co"))
            {
                return CommunicationMethodSystemType.Totaljobs;
            }

            if (url.IsWebUrl("trello.co"))
            {
                return CommunicationMethodSystemType.Trello;
            }

            if (url.IsWebUrl("tripAdvisor.co"))
            {
                return CommunicationMethodSystemType.TripAdvisor;
            }

            // Both hosts tested here map to the one Twitter value.
            if (url.IsWebUrl("x.com") || url.IsWebUrl("twitter.com"))
            {
                return CommunicationMethodSystemType.Twitter;
            }

            if (url.IsWebUrl("unsplash.co"))
            {
                return CommunicationMethodSystemType.Unsplash;
            }

            if (url.IsWebUrl("virginmoneygiving.co"))
            {
                return CommunicationMethodSystemType.VirginJobs;
            }

            if (url.IsWebUrl("wikipedia.org"))
            {
                return CommunicationMethodSystemType.Wikipedia;
            }

            if (url.IsWebUrl("wired.co"))
            {
                return CommunicationMethodSystemType.Wired;
            }

            if (url.IsWebUrl("xing.co"))
            {
                return CommunicationMethodSystemType.Xing;
            }

            if (url.IsWebUrl("yelp.co"))
            {
                return CommunicationMethodSystemType.Yelp;
            }

            if (url.IsWebUrl("youtube.co"))
            {
                return CommunicationMethodSystemType.YouTube;
            }

            if (url.IsWebUrl("zoominfo.co"))
            {
                return CommunicationMethodSystemType.ZoomInfo;
            }

            return defaultValue;
        }

        /// <summary>
        /// The search text is placed in the q parameter by string.Format with no other change; a
        /// null argument yields an empty query value.
        /// </summary>
        public static string GetGoogleSearchUrl(string searchText)
        {
            return string.Format("https://www.google.co.uk/search?&q={0}", searchText);
        }

        /// <summary>
        /// Both names go into the query string as given; string.Format turns a null name into an
        /// empty value.
        /// </summary>
        public static string GetLinkedInPersonSearchUrl(string firstName, string lastName)
        {
            return string.Format("https://www.linkedin.com/search/results/people/?firstName={0}&lastName={1}", firstName, lastName);
        }

        /// <summary>
        /// Offsets seedDateTime by the reminder's length in minutes times multiplier, so a negative
        /// multiplier moves back in time. TwoHours with multiplier -1 gives seedDateTime minus 120
        /// minutes, and OneWeek with multiplier 2 adds 20160 minutes, which is 14 days. Now, and
        /// any option not listed, leaves minutes at 0 and returns seedDateTime unchanged.
        /// </summary>
        public static DateTime GetRelativeDateTimeFromReminderOption(ReminderOption reminderOption, DateTime seedDateTime, int multiplier = 1)
        {
            int minutes = 0;

            switch (reminderOption)
            {
                case ReminderOption.FiveMinutes:
                    minutes = 5;
                    break;

                case ReminderOption.TenMinutes:
                    minutes = 10;
                    break;

                case ReminderOption.FifteenMinutes:
                    minutes = 15;
                    break;

                case ReminderOption.ThirtyMinutes:
                    minutes = 30;
                    break;

                case ReminderOption.OneHour:
                    minutes = 60;
                    break;

                case ReminderOption.TwoHours:
                    minutes = 120;
                    break;

                case ReminderOption.ThreeHours:
                    minutes = 180;
                    break;

                case ReminderOption.FourHours:
                    minutes = 240;
                    break;

                case ReminderOption.FiveHours:
                    minutes = 300;
                    break;

                case ReminderOption.SixHours:
                    minutes = 360;
                    break;

                case ReminderOption.SevenHours:
                    minutes = 420;
                    break;

                case ReminderOption.EightHours:
                    minutes = 480;
                    break;

                case ReminderOption.NineHours:
                    minutes = 540;
                    break;

                case ReminderOption.TenHours:
                    minutes = 600;
                    break;

                case ReminderOption.ElevenHours:
                    minutes = 660;
                    break;

                case ReminderOption.TwelveHours:
                    minutes = 720;
                    break;

                case ReminderOption.EighteenHours:
                    minutes = 1080;
                    break;

                case ReminderOption.OneDay:
                    minutes = 1440;
                    break;

                case ReminderOption.TwoDays:
                    minutes = 2880;
                    break;

                case ReminderOption.ThreeDays:
                    minutes = 4320;
                    break;

                case ReminderOption.FourDays:
                    minutes = 5760;
                    break;

                case ReminderOption.FiveDays:
                    minutes = 7200;
                    break;

                case ReminderOption.OneWeek:
                    minutes = 10080;
                    break;

                case ReminderOption.TwoWeeks:
                    minutes = 20160;
                    break;

                // Now is listed only to make the zero offset explicit; it shares the result of any
                // option not listed.
                case ReminderOption.Now:
                    break;
            }

            return seedDateTime.AddMinutes(minutes * multiplier);
        }

        /// <summary>
        /// Makes a blocking web request to a public IP lookup service, deserialises the JSON into
        /// IpInfo and builds a RegionInfo from its country code. Any exception, from the network,
        /// the JSON or a country code that RegionInfo rejects, is caught. In that case the method
        /// returns IsInitialised false with a null RegionInfo and an empty IpInfo. Callers should
        /// check IsInitialised before reading RegionInfo.
        /// </summary>
        public static RegionData GetRegionInfo()
        {
            try
            {
                var wc = new System.Net.WebClient();
                string json = wc.DownloadString("http://ipinfo.io");

                var ipInfo = JsonConvertHelper.Deserialise<IpInfo>(json, false);
                // RegionInfo throws for a null or unrecognised country code, which lands in the
                // catch below rather than reaching the caller.
                var regionInfo = new RegionInfo(ipInfo.Country);

                return new RegionData
                {
                    IsInitialised = true,
                    RegionInfo = regionInfo,
                    IpInfo = ipInfo
                };
            }
            catch (Exception)
            {
                // An empty IpInfo rather than null lets callers read its members without a null
                // check even after a failure.
                return new RegionData
                {
                    IsInitialised = false,
                    RegionInfo = null,
                    IpInfo = new IpInfo()
                };
            }
        }

        /// <summary>
        /// Compares the given name with the current machine name, ignoring case under the current
        /// culture's rules; a null argument never matches.
        /// </summary>
        public static bool IsThisMachineName(string machineName)
        {
            return string.Equals(Environment.MachineName, machineName, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
