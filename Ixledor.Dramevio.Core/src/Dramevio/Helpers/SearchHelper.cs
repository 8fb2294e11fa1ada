using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessObjects.UserPreferences;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SqlStopWord.BusinessLogic;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using Ixledor.Common.Lib.Helpers;

namespace Ixledor.Dramevio.Helpers
{
	/// <summary>
	/// Helpers to perform various useful helper functions in Dramevio
	/// </summary>
	public static class SearchHelper
	{
		#region Fields

		private const int MaxTelephoneExtraLength = 20;
		public const int AnimationMilliseconds = 200;

		#endregion Fields

		#region Private Fields

		private static Regex _tsqlContainExpression;

		private static IUserPreferenceCollection _userPreferences;

		private static HashSet<string> _stopWords;

		#endregion Private Fields

		#region Private Properties

		private static IUserPreferenceCollection UserPreferences
		{
			// get user preferences
			get { return _userPreferences ?? (_userPreferences = IoC.Resolve<IUserSettingManager>().Preferences); }
		}

		/// <summary>
		/// Gets the stop words. We can load once and cache because the system is restarted any time a stop word is changed.
		/// Have to make sure we do proper compares because our column is case sensitive
		/// </summary>
		/// <value>
		/// The stop words.
		/// </value>
		public static HashSet<string> StopWords
		{
			get
			{
				if (_stopWords == null)
				{
					var stopWordManager = IoC.Resolve<ISqlStopWordManager>();
					stopWordManager.Select();
					// Stop words are compared ignoring case, and OR is excluded so that it stays
					// usable as a query operator. They are loaded once per process, so changes
					// need a restart. The lazy load is not locked, so concurrent first calls may
					// each load the list.
					_stopWords = new HashSet<string>(stopWordManager.Items.Select(i => i.StopWord).Where(i => !i.EqualsNeutral("OR")), StringComparer.OrdinalIgnoreCase);
				}
				return _stopWords;
			}
		}

		#endregion Private Properties

		#region Public Methods

		/// <summary>
		/// This is used to build the search content field for search purposes
		/// </summary>
		/// <param name="content">the content of the field</param>
		/// <param name="communicationMethodRecordType">type of the field</param>
		/// <returns>the search field to be stored</returns>
		public static string GenerateSearchContent(string content, CommunicationMethodRecordType communicationMethodRecordType)
		{
			if (string.IsNullOrWhiteSpace(content) || communicationMethodRecordType == CommunicationMethodRecordType.None)
			{
				return null;
			}

			switch (communicationMethodRecordType)
			{
				case CommunicationMethodRecordType.Email:
					return GetCleanSearchEmailText(content, true);
				case CommunicationMethodRecordType.PhoneNumber:
					return GetCleanSearchPhoneNumberText(content, true);
				case CommunicationMethodRecordType.WebAddress:
					return GetCleanSearchWebAddressText(content);
				default:
					return null;
			}
		}

		/// <summary>
		/// Cleanup an email address to db searchable format
		/// </summary>
		/// <param name="email">Email address to cleanup</param>
		/// <param name="reverse">Reverse the email string for faster "ends with" searching</param>
		/// <returns></returns>
		public static string GetCleanSearchEmailText(string email, bool reverse = true)
		{
			if (string.IsNullOrWhiteSpace(email))
			{
				return string.Empty;
			}

			if (reverse)
			{
				// Reversed and ready for " Where Starts With" type querying in SQL
				if (!email.Contains("@"))
				{
					// Without an @ the text is treated as partial. The % is prepended after
					// reversing, so it stands before the reversed text.
					return "%" + new string(email.ToCharArray().AsEnumerable().Reverse().ToArray()); // Insert a prefixing % to ensure a Like query is used (This seems to avoid an invalid character error)
				}

				return new string(email.ToCharArray().AsEnumerable().Reverse().ToArray());
			}

			// Regular email cleanup (For use in examples throughput our AppCode)
			if (!email.Contains("@"))
			{
				return "%" + email; // Insert a prefixing % to ensure a Like query is used (This seems to avoid an invalid character error)
			}

			return email;
		}

		/// <summary>
		/// Cleanup phone numbers for DB searching
		/// </summary>
		/// <param name="phoneNumber"></param>
		/// <param name="reverse"></param>
		/// <returns></returns>
		public static string GetCleanSearchPhoneNumberText(string phoneNumber, bool reverse = true)
		{
			if (string.IsNullOrWhiteSpace(phoneNumber))
			{
				return string.Empty;
			}

			phoneNumber = RemovePhoneNumberSeparatorChars(phoneNumber);

			if (reverse)
			{
				// The digits are reversed before Take, so this keeps the last 10 characters of the
				// number in reverse order. Example: 441234567890 becomes 0987654321. A
				// leading-part search then matches numbers by their tail whatever the country or
				// trunk prefix.
				return new string(phoneNumber.ToCharArray().AsEnumerable().Reverse().Take(10).ToArray()); //brings back the right most 10 characters;
			}

			return phoneNumber;
		}

		/// <summary>
		/// Cleanup phone numbers for DB searching in the extra column
		/// </summary>
		/// <param name="phoneNumber"></param>
		/// <returns></returns>
		public static string GetCleanExtraSearchPhoneNumberText(string phoneNumber)
		{
			if (string.IsNullOrWhiteSpace(phoneNumber))
			{
				return null;
			}

			phoneNumber = RemovePhoneNumberSeparatorChars(phoneNumber);

			// Keeps at most MaxTelephoneExtraLength (20) characters from the left after the
			// separators are removed.
			if (phoneNumber.Length <= MaxTelephoneExtraLength) return phoneNumber;

			return phoneNumber.Left(MaxTelephoneExtraLength);
		}

		/// <summary>
		/// Try to recover the domain of an email in text.
		/// This is more difficult as users may have no separation between the company words and the email address.
		/// </summary>
		/// <param name="emailAddress">Full text from an email address</param>
		/// <returns></returns>
		public static string GetDomainFromPossibleEmailAddress(string emailAddress)
		{
			// Text without @ is returned unchanged rather than null. Callers cannot tell it apart
			// from a domain.
			if (!emailAddress.Contains("@")) return emailAddress;

			// remove terminating period and other characters that are not descriptive in an email
			while (emailAddress.Length > 1 && !char.IsNumber(emailAddress[emailAddress.Length - 1]) &&
				!char.IsLetter(emailAddress[emailAddress.Length - 1]))
			{
				emailAddress = emailAddress.Left(emailAddress.Length - 1);
			}

			// Only text beginning with @ counts as a bare domain; a full address with a local part
			// gives null.
			if (emailAddress[0] != '@') return null;

			return GetExtraSearchContent(emailAddress, false, true);
		}

		/// <summary>
		/// Converts a webAddress to a database searchable string 
		/// </summary>
		/// <param name="webAddress"></param>
		/// <returns></returns>
		public static string GetCleanSearchWebAddressText(string webAddress)
		{
			if (string.IsNullOrWhiteSpace(webAddress) || webAddress.Length < 2) return string.Empty;

			// Trailing non-alphanumeric characters such as "/" or "." are trimmed so that
			// "site.com/" and "site.com" store the same text.
			while (webAddress.Length > 1 && !char.IsNumber(webAddress[webAddress.Length - 1]) &&
				!char.IsLetter(webAddress[webAddress.Length - 1]))
			{
				webAddress = webAddress.Left(webAddress.Length - 1);
			}

			// Browsers currently include "http[s]://" and "www." on the first characters of the URL:
			// https://blog.mozilla.org/security/2016/08/26/mitigating-mixed-content-with-the-help-of-firefox-token-binding-and-http-strict-transport-security/
			// use this to strip these from the URL to search the searchable URl in db
			var removeHttp = new Regex(@"^(https?\:\/\/)?(www.)?", RegexOptions.IgnoreCase);
			return removeHttp.Replace(webAddress, "");
		}

		/// <summary>
		/// Converts the basic mode search query to words.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns></returns>
		public static IList<string> GetWordsFromBasicSearchTextQuery(string text)
		{
			return ConvertToWordsFromBasicMode(text);
		}

		/// <summary>
		/// Removes all invalid search string chars.  This only be used in non parameterized queries.
		/// </summary>
		/// <param name="searchText">The search text.</param>
		/// <returns></returns>
		public static string RemoveInvalidSearchStringChars(string searchText)
		{
			if (string.IsNullOrEmpty(searchText))
			{
				return searchText;
			}
			// Only % is removed; single quotes and other LIKE wildcards such as _ pass through.
			// Trim runs first, so leading spaces are also dropped.
			return searchText.Trim().Replace("%", string.Empty);
		}

		/// <summary>
		/// Remove special characters from Phone Numbers
		/// </summary>
		/// <param name="phoneNumber"></param>
		/// <returns></returns>
		public static string RemovePhoneNumberSeparatorChars(string phoneNumber)
		{
			// Removes whitespace, -, +, ., brackets and square brackets. Letters and other symbols
			// are kept.
			var regex = new Regex("[\\s\\-\\+\\.\\(\\)\\[\\]]");
			return (phoneNumber.IsNullOrEmpty()) ? phoneNumber : regex.Replace(phoneNumber, string.Empty);
		}

		/// <summary>
		/// Convert a normal search string into an SQL like string
		/// </summary>
		/// <param name="text">search string</param>
		/// <param name="option">like option</param>
		/// <returns></returns>
		public static string ConvertTextLikeSearchString(string text, SearchTextOption option)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}

			switch (option)
			{
				case SearchTextOption.CompleteMatch:
					return text;
				case SearchTextOption.EndsWith:
					return string.Format("%{0}", text);
				case SearchTextOption.Contains:
				case SearchTextOption.FullWildcard:
					return string.Format("%{0}%", text);
				case SearchTextOption.StartsWith:
				case SearchTextOption.EndWildcard:
					return string.Format("{0}%", text);
			}
			// Reached for any enum value not listed above, including values cast from an integer.
			throw new ArgumentOutOfRangeException("Option supplied to ConvertTextLikeSearchString is invalid");
		}

		/// <summary>
		/// Converts the free text search question to an SQL Contains type query.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="isValidating">if set to <c>true</c> [is validating].</param>
		/// <returns></returns>
		public static string ConvertToTsqlContainQueryFromBasicMode(string text, bool isValidating = false)
		{
			text = text.Replace("\"", "");
			// Lines split on CR or LF with empty entries dropped, so blank lines vanish and every
			// remaining line becomes one AND-ed clause of the final query. Double quotes were
			// stripped first so the quoting added below is the only quoting present.
			List<ItemLine> itemLines = text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(line => new ItemLine(line)).ToList();

			// NEAR method
			AddQuotesNearMethod(itemLines);

			// NEAR operator
			AddQuotesForBinaryOperator(itemLines, @"(\x20+NEAR\x20+)", isValidating);

			// OR operator
			AddQuotesForBinaryOperator(itemLines, @"(\x20+OR\x20+)", isValidating);

			// NOT operator
			AddQuotesForBinaryOperator(itemLines, @"(\x20+NOT\x20+)", isValidating);

			// simple term
			AddQuotesForSimpleTerm(itemLines, isValidating);

			// Build search string
			const string RecordSeparator = " AND\r\n";
			var result = new StringBuilder();
			foreach (string newValue in itemLines.Select(i =>
			{
				// A NOT inside a line becomes AND NOT, giving CONTAINS syntax. Example: "java" NOT
				// "php" becomes "java" AND NOT "php".
				var value = i.Item.Replace(" NOT ", " AND NOT "); // add prefix to each NOT with brackets
				// The result is pasted inside a single-quoted SQL literal by the callers, so each
				// quote is doubled. Example: O'Neil becomes O''Neil.
				if (value.IndexOf(@"'", StringComparison.Ordinal) >= 0) // escape a single quote
				{
					value = value.Replace(@"'", @"''");
				}
				return value;
			}))
			{
				result.AppendFormat("({0}){1}", newValue, RecordSeparator);
			}
			// Every line appended the separator, so a non-empty result always ends with it. Only
			// an empty input leaves the builder shorter than the separator.
			if (result.Length >= RecordSeparator.Length)
			{
				// remove last " AND\r\n"
				result.Length -= RecordSeparator.Length;
			}
			else
			{
				// no lines -> clear search string
				result.Length = 0;
			}

			// change "... AND\r\n(NOT ..." into "... AND NOT\r\n(..."
			result.Replace(" AND\r\n(NOT ", " AND NOT\r\n(");

			return result.ToString();
		}

		/// <summary>
		/// Converts the free text to sql contain query for document.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="tableId">The table identifier.</param>
		/// <param name="isFirst">Used for indexed views is the first or a later query</param>
		/// <returns></returns>
		public static string ConvertToSqlContainQueryForDocument(string text, DramevioTableId tableId, bool? isFirst = default(bool?))
		{
			if (string.IsNullOrWhiteSpace(text) || tableId == DramevioTableId.Undefined)
			{
				return null;
			}

			// Buzzwords are converted without an added new line. Whitespace-only text is rejected
			// above, because ConvertBuzzWordToCode returns null for it.
			text = ConvertBuzzWordToCode(text, false);
			string textForAnd = ConvertToTsqlContainQueryFromBasicMode(text, false);
			if (!ValidateTsqlContainSyntax(textForAnd))
			{
				return null;
			}

			var join = string.Empty;
			// if this is using the a indexed view it needs to use that first
			if (isFirst != null && isFirst.Value != true)
			{
				join = " JOIN #SearchRecordIdList srl ON srl.Id = drl.RecordId";
			}

			// The CONTAINS text is embedded as a literal. This relies on the quote doubling in
			// ConvertToTsqlContainQueryFromBasicMode and on the syntax check above.
			var query = string.Format("SELECT drl.RecordId, MAX(dsct.Rank) AS Rank FROM DocumentFile df JOIN CONTAINSTABLE(DocumentFile, [SearchText], '{0}') dsct ON dsct.[KEY] = df.Id JOIN DocumentRecordLink drl ON drl.DocumentId = df.DocumentId AND drl.TableId = {1}{2} GROUP BY drl.RecordId",
										textForAnd, // document search string
										(int)tableId, // document link table id
										join);

			return query;
		}

		/// <summary>
		/// Converts the free text to sql contain query for profile.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="isFirst">Used for indexed views is the first or a later query</param>
		/// <returns></returns>
		public static string ConvertToSqlContainQueryForProfile(string text, bool? isFirst = default(bool?))
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}

			// conver to querry
			string textForAnd = ConvertToTsqlContainQueryFromBasicMode(text, false);
			if (!ValidateTsqlContainSyntax(textForAnd))
			{
				return null;
			}

			var join = string.Empty;
			// if this is using the a indexed view it needs to use that first
			if (isFirst != null && isFirst.Value != true)
			{
				join = " JOIN #SearchRecordIdList srl ON srl.Id = per.Id";
			}

			// RegistrationType 2 restricts the results to one kind of person record, as noted by
			// the inline comment.
			var query = string.Format("SELECT per.Id, pct.Rank FROM Person per{1} JOIN CONTAINSTABLE(Person, Profile, '{0}') pct ON pct.[KEY] = per.Id WHERE per.RegistrationType = 2", // this removes professionals
						textForAnd,
						join);

			return query;
		}

		/// <summary>
		/// Converts the free text to sql contain query for company.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="isFirst">Used for indexed views is the first or a later query</param>
		/// <returns></returns>
		public static string ConvertToSqlContainQueryForCompany(string text, bool? isFirst = default(bool?))
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}

			// conver to querry
			string textForAnd = ConvertToTsqlContainQueryFromBasicMode(text, false);
			if (!ValidateTsqlContainSyntax(textForAnd))
			{
				return null;
			}

			var query = string.Format("SELECT c.Id, cct.Rank FROM Company c JOIN CONTAINSTABLE(Company, Profile, '{0}') cct ON cct.[KEY] = c.Id",
						textForAnd);

			return query;
		}

		/// <summary>
		/// Converts the free text to sql contain query for company contact.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="isFirst">Used for indexed views is the first or a later query</param>
		/// <returns></returns>
		public static string ConvertToSqlContainQueryForContact(string text, bool? isFirst = default(bool?))
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}

			// conver to querry
			string textForAnd = ConvertToTsqlContainQueryFromBasicMode(text, false);
			if (!ValidateTsqlContainSyntax(textForAnd))
			{
				return null;
			}

			var query = string.Format("SELECT c.Id, cct.Rank FROM CompanyContact c JOIN CONTAINSTABLE(CompanyContact, Profile, '{0}') cct ON cct.[KEY] = c.Id",
						textForAnd);

			return query;
		}

		/// <summary>
		/// Converts the free text to sql contain query for job description.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="isFirst">Used for indexed views is the first or a later query</param>
		/// <returns></returns>
		public static string ConvertToSqlContainQueryForJobDescription(string text, bool? isFirst = default(bool?))
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}

			string textForAnd = ConvertToTsqlContainQueryFromBasicMode(text, false);
			if (!ValidateTsqlContainSyntax(textForAnd))
			{
				return null;
			}

			var join = string.Empty;
			// if this is using the a indexed view it needs to use that first
			if (isFirst != null && isFirst.Value != true)
			{
				join = " JOIN #SearchRecordIdList srl ON srl.Id = jd.JobId";
			}

			// Jobs with RecordStatus 2 are excluded. MAX over the ranks gives one row per job,
			// even when it has several matching descriptions.
			var query =
				string.Format("SELECT jd.JobId, MAX(jdct.[Rank]) AS [Rank] FROM JobDescription jd JOIN Job jb ON jb.Id = jd.JobId AND jb.RecordStatus != 2{1} JOIN CONTAINSTABLE(JobDescription, TextPlain, '{0}') jdct ON jdct.[KEY] = jd.Id GROUP BY jd.JobId", 
								textForAnd, // Job description search string
								join);

			return query;
		}

		/// <summary>
		/// Converts the free text to sql contain query for comment.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="convertBuzzwords">if set to <c>true</c> [convert buzzwords].</param>
		/// <returns></returns>
		public static string ConvertToSqlContainQueryForComment(string text, bool convertBuzzwords = false)
		{
			if (string.IsNullOrWhiteSpace(text))
			{
				return null;
			}

			string textForAnd;
			if (convertBuzzwords)
			{
				// Unlike documents, comments convert buzzwords with a trailing new line added.
				text = ConvertBuzzWordToCode(text, true);
			}
			textForAnd = ConvertToTsqlContainQueryFromBasicMode(text, false);
			if (!ValidateTsqlContainSyntax(textForAnd))
			{
				return null;
			}

			var query = string.Format("SELECT c.Id, cct.Rank FROM Comment c JOIN CONTAINSTABLE(Comment, Text, '{0}') cct ON cct.[KEY] = c.Id",
			textForAnd);

			return query;
		}

		/// <summary>
		/// Converts the free text to sql contain query for appointment.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns></returns>
		public static string ConvertToSqlContainQueryForAppointment(this string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}

			string textForAnd = ConvertToTsqlContainQueryFromBasicMode(text, false);
			if (!ValidateTsqlContainSyntax(textForAnd))
			{
				return null;
			}

			var query = string.Format("SELECT a.Id, cct.Rank FROM Appointment a JOIN CONTAINSTABLE(Appointment, Description, '{0}') cct ON cct.[KEY] = a.Id",
			textForAnd);

			return query;
		}

		/// <summary>
		/// Converts to pipe string.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns></returns>
		public static string ConvertToPipeString(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			return StringHelper.JoinItems(StringHelper.Split(text, "\r\n", true, true), "|");
		}

		/// <summary>
		/// Replaces the inside quotes.
		/// </summary>
		/// <param name="target">The target.</param>
		/// <param name="regexNewValues">The regex new values.</param>
		/// <param name="quote">The quote.</param>
		/// <returns></returns>
		public static string ReplaceInsideQuotes(string target, IList<KeyValuePair<Regex, string>> regexNewValues, char quote = '\"')
		{
			if (string.IsNullOrWhiteSpace(target))
			{
				return target;
			}
			var sb = new StringBuilder(target.Length);
			// Split alternates outside and inside segments, starting outside. Each segment gets a
			// quote appended, and the extra final quote is removed afterwards. Example: a"b"c
			// gives outside a, inside b, outside c. Empty inside segments are skipped, but they
			// still flip the state.
			string[] substring = target.Split(quote);
			bool isInQuote = false;
			foreach (string item in substring)
			{
				string value = item;
				if (isInQuote && value != "")
				{
					for (int loop = 0; loop < regexNewValues.Count; loop++)
					{
						value = regexNewValues[loop].Key.Replace(value, regexNewValues[loop].Value);
					}
				}
				sb.AppendFormat("{0}{1}", value, quote);
				isInQuote = !isInQuote;
			}
			sb.Length--;
			return target = sb.ToString();
		}

		/// <summary>
		/// Validates the T sq contain syntax.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns></returns>
		public static bool ValidateTsqlContainSyntax(string text)
		{
			// Text that fails this check makes the callers return null instead of a query.
			if (_tsqlContainExpression == null)
			{
				// The pattern is built once and cached in a static field; concurrent first calls
				// may each build one, which only repeats the work. Balancing groups Open and
				// Close-Open count brackets, and the final (?(Open)(?!)) fails the match when any
				// bracket is left open.
				_tsqlContainExpression =
					new Regex(
						@"^((\s*(?<Open>\(\s*)*)((\s*(?<Open>\(\s*)*)(((""[^\""]+"")(\s+NEAR\s+(""[^\""]+""))?)|((\s*NEAR\s+)((?<Open>\(\s*){2})?(\s*""[^\""]+"")(\s*[,]\s*(""[^\""]+""))+(?<Close-Open>\s*\))?(\s*[,]\s*(\d\d?|MAX)(\s*[,]\s*(TRUE|FALSE))?)?(?<Close-Open>\s*\))?))(?<Close-Open>\s*\))*)(((\s+AND(\s+NOT)?\s+)|(\s+OR\s+))(\s*(?<Open>\(\s*)*)(((""[^\""]+"")(\s+NEAR\s+(""[^\""]+""))?)|((\s*NEAR\s+)((?<Open>\(\s*){2})?(\s*""[^\""]+"")(\s*[,]\s*(""[^\""]+""))+(?<Close-Open>\s*\))?(\s*[,]\s*(\d\d?|MAX)(\s*[,]\s*(TRUE|FALSE))?)?(?<Close-Open>\s*\))?))(?<Close-Open>\s*\))*)*\s*)(?(Open)(?!))$",
						RegexOptions.IgnoreCase);
			}
			// Brackets inside quoted phrases are removed before matching so that user text such as
			// "c(++)" is not counted by the bracket balancing.
			string textWithoutBrackets = RegularExpressionHelper.ReplaceInsideQuotes(text, new[] { "(", ")" }, new[] { string.Empty, string.Empty }, '\"');
			return _tsqlContainExpression.IsMatch(textWithoutBrackets);
		}

		/// <summary>
		/// Updates the search list options.
		/// </summary>
		/// <param name="searchList">The search list.</param>
		/// <param name="users">The users.</param>
		public static void UpdateSearchListOptions(ISearchListOption searchList, IEnumerable<IUser> users)
		{
			searchList.DisplayText = string.Empty;
			searchList.ValueType = SearchValueType.AnyValue;

			if (users == null)
			{
				return;
			}

			foreach (var user in users)
			{
				// The first user's name is kept as the label; UpdateSearchListDisplayText replaces
				// it with a count when more than one is selected.
				if (string.IsNullOrEmpty(searchList.DisplayText))
				{
					searchList.DisplayText = user.FullName;
				}

				// Items are appended without clearing, so ids already in the list remain and may
				// repeat.
				searchList.Items.Add(user.Id);
			}

			if (searchList.Items.Any())
			{
				searchList.ValueType = SearchValueType.MultipleValues;
			}

			UpdateSearchListDisplayText(searchList);

		}

		/// <summary>
		/// Updates the search list display text.
		/// </summary>
		/// <param name="searchList">The search list.</param>
		public static void UpdateSearchListDisplayText(ISearchListOption searchList)
		{
			if (searchList.Items.Count > 1)
			{
				searchList.DisplayText = string.Format("{0} {1}", searchList.Items.Count, LangManager.FindLanguage("Language.SingleLine.Selected"));
			}
		}

		/// <summary>
		/// Get the email domain from an email address or the phone number.
		/// </summary>
		/// <param name="searchContent">The search content.</param>
		/// <param name="isTelephone">if set to <c>true</c> [is telephone].</param>
		/// <param name="isEmail">if set to <c>true</c> [is email].</param>
		/// <returns></returns>
		public static string GetExtraSearchContent(string searchContent, bool isTelephone, bool isEmail = false)
		{
			if (string.IsNullOrEmpty(searchContent))
			{
				return null;
			}

			if (isEmail)
			{
				return DramevioEmailHelper.GetEmailDomain(searchContent);
			}
			if (isTelephone)
			{
				return GetCleanExtraSearchPhoneNumberText(searchContent);
			}
			return null;
		}

		/// <summary>
		/// Convert a users buzzword selection to a code selection.
		/// This works with text that contains "search buzzwords" that need to be converted to the equivelent codes
		/// in order to search the documents.
		/// </summary>
		/// <param name="text">Search string containing "buzzword" values.  These must be codes.</param>
		/// <param name="addNewLine">if set to <c>true</c> [add new line].</param>
		/// <returns></returns>
		public static string ConvertBuzzWordToCode(string text, bool addNewLine = true)
		{
			if (string.IsNullOrWhiteSpace(text))
			{
				return null;
			}
			var manager = IoC.Resolve<IFullTextBuzzWordManager>();

			// A trailing new line is added only when it is missing, so calling this twice does not
			// add blank lines.
			if (addNewLine && !text.EndsWith(Environment.NewLine))
			{
				text += Environment.NewLine;
			}

			return manager.ConvertBuzzWordToCode(text);
		}

		/// <summary>
		/// Converts the fulltext "code" values back to their user friendly "Buzzword" equivelents
		/// </summary>
		/// <param name="text">containing code values that need to be converted back to "friendly" words</param>
		/// <returns></returns>
		public static string ConvertCodeToBuzzword(string text)
		{
			var manager = IoC.Resolve<IFullTextBuzzWordManager>();

			return manager.ConvertCodeToBuzzword(text);
		}

		/// <summary>
		/// Cleanup a users search to look for postcode matches
		/// </summary>
		/// <param name="postcode">User entered text to use in a postcode search</param>
		/// <returns>Cleaned up postcode search text</returns>
		public static string GetSearchPostcode(string postcode)
		{
			if (string.IsNullOrEmpty(postcode))
			{
				return null;
			}

			// Keeps only ASCII letters, digits and commas. Example: "AB1 2CD, E" becomes
			// "AB12CD,E".
			var regex = new Regex("[^a-zA-Z0-9,]");
			return regex.Replace(postcode, string.Empty);
		}

		/// <summary>
		/// This sets the users personal prefered unmodifiable search template.
		/// Saves the result directly
		/// </summary>
		/// <param name="tableId">The table id to change prefences for.</param>
		/// <param name="templateId">Template ID to set the user preference for.</param>
		/// <param name="remove">if set to <c>true</c> [remove].</param>
		public static void SetDefaultTemplate(DramevioTableId tableId, int templateId, bool remove)
		{
			// get the current
			IUserSearchTemplatePreferences current = UserPreferences.Searching.TemplatePreferences.FirstOrDefault(x => x.TableId == tableId);

			// If we already exist remove it
			if (current != null)
			{
				// Setting the same template again changes nothing. Any other change first removes
				// the existing preference, so each table has at most one entry.
				if (current.TemplateId == templateId && !remove)
				{
					return;
				}
				UserPreferences.Searching.TemplatePreferences.Remove(current);
			}
			// remove true clears the table's preference even when the stored template id differs
			// from templateId.
			if (remove)
			{
				return;
			}
			// Add in the new template id
			var item = new UserSearchTemplatePreferences { TableId = tableId, TemplateId = templateId };
			UserPreferences.Searching.TemplatePreferences.Add(item);
		}

		/// <summary>
		/// Gets the search parameters instance.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="json">The json.</param>
		/// <returns>The search parameters type</returns>
		public static T GetSearchParametersInstance<T>(string json = null) where T :  class, IBaseSearchParameters
		{
			if (!string.IsNullOrEmpty(json))
			{
				return JsonConvertHelper.Deserialise<T>(json, false);
			}
			return null;
		}

		/// <summary>
		/// Gets the search parameters definition.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="parameters">The parameters.</param>
		/// <returns>Search text as JSON</returns>
		public static string GetSearchParametersDefinition<T>(T parameters)
		{
			return JsonConvertHelper.Serialise(parameters, false);
		}

		/// <summary>
		/// Updates the custom field links.
		/// </summary>
		/// <param name="skills">The skills.</param>
		public static void UpdateCustomFieldLinks(IKeywordCustomFieldParameters skills)
		{
			if (skills.UserFields == null)
			{
				return;
			}
			var userFieldManager = IoC.Resolve<IUserFieldSuperManager>();
			if (skills.UserFields.Count > 0)
			{
				foreach (var item in skills.UserFields)
				{
					// updated as the id may have changed
					item.UserField = userFieldManager.UserFieldManager.ItemById(item.UserFieldId);
				}
			}

		}

		/// <summary>
		/// Updates the keyword names.
		/// </summary>
		/// <param name="skills">The skills.</param>
		public static void UpdateKeywordNames(IKeywordCustomFieldParameters skills)
		{
			if (skills.KeywordsWithList == null && skills.KeywordsNotList == null)
			{
				return;
			}
			var keywordManager = IoC.Resolve<IKeywordManager>();
			if (skills.KeywordsWithList != null && skills.KeywordsWithList.Count > 0)
			{
				foreach (var item in skills.KeywordsWithList)
				{
					// updated as the id may have changed
					item.Name = keywordManager.ItemById(item.KeywordId)?.Name;
				}
			}
			if (skills.KeywordsNotList != null && skills.KeywordsNotList.Count > 0)
			{
				foreach (var item in skills.KeywordsNotList)
				{
					// updated as the id may have changed
					item.Name = keywordManager.ItemById(item.KeywordId)?.Name;
				}
			}
		}

		/// <summary>
		/// Gets the selected area.
		/// </summary>
		/// <param name="tableId">The table identifier.</param>
		/// <returns>the search area</returns>
		public static DramevioSearchArea GetSelectedArea(DramevioTableId tableId)
		{
			switch (tableId)
			{
				case DramevioTableId.Comment:
					return DramevioSearchArea.Comment;
				case DramevioTableId.Document:
					return DramevioSearchArea.Document;
				case DramevioTableId.Appointment:
					return DramevioSearchArea.Appointment;
				case DramevioTableId.Contact:
					return DramevioSearchArea.Contact;
				case DramevioTableId.Person:
					return DramevioSearchArea.Person;
				case DramevioTableId.Job:
					return DramevioSearchArea.Job;
				case DramevioTableId.Placement:
					return DramevioSearchArea.Placement;
				case DramevioTableId.Opportunity:
					return DramevioSearchArea.Opportunity;
				default:
					return DramevioSearchArea.QuickSearch;
			}
		}
		#endregion Public Methods

		#region Private Methods

		private static void AddQuotesForBinaryOperator(IList<ItemLine> itemLines, string operatorRegex, bool isValidating)
		{
			// prepare regexes for operator
			var operatorSeparator = new Regex(operatorRegex, RegexOptions.IgnoreCase);

			// process unquoted line
			foreach (ItemLine itemLine in itemLines.Where(i => !i.Processed))
			{
				// The operator pattern has a capture group, so Split keeps the operator between
				// the terms. Example: "a OR b" gives ["a", " OR ", "b"], and the output alternates
				// quoted term, operator, quoted term.
				string[] parts = operatorSeparator.Split(itemLine.Item);
				// The pattern needs spaces on both sides of the operator, so an operator at the
				// very start or end of a trimmed line does not split it and the line is left for
				// the later passes.
				if (parts.Length > 1) // this if tests that the ONE is not at the beginning or end of the line
				{
					// encapsulate search words with NEAR method
					var sb = new StringBuilder(itemLine.Item.Length);
					bool isOperator = false;
					string part1 = parts[0].Trim();
					// A leading NOT is kept outside the first quoted term. Without this, NOT would
					// end up inside the phrase as a search word.
					if (part1.StartsWith("NOT ", StringComparison.InvariantCultureIgnoreCase)) // ignore NOT at the beginning
					{
						sb.Append("NOT ");
						parts[0] = part1.Substring("NOT ".Length);
					}
					foreach (string part in parts)
					{
						// Output alternates, starting with a quoted term. The operator is written
						// trimmed as it was typed, so a lower-case "or" passes through in lower
						// case.
						sb.AppendFormat(isOperator ? " {0} " : "\"{0}\"", part.Trim());
						isOperator = !isOperator;
					}
					itemLine.Item = sb.ToString();
					itemLine.Processed = true;
				}
			}
		}

		private static void AddQuotesNearMethod(IList<ItemLine> itemLines)
		{
			// process unquoted line
			foreach (ItemLine itemLine in itemLines.Where(i => !i.Processed))
			{
				string item = itemLine.Item;
				var sb = new StringBuilder(item.Length);
				if (item.StartsWith("NEAR ", StringComparison.InvariantCultureIgnoreCase))
				{
					sb.Append("NEAR ");
					item = item.Substring("NEAR ".Length);
				}
				else if (item.StartsWith("NOT NEAR ", StringComparison.InvariantCultureIgnoreCase))
				{
					sb.Append("NOT NEAR ");
					item = item.Substring("NOT NEAR ".Length);
				}
				else
				{
					item = null;
				}
				if (item != null)
				{
					// Parts after NEAR are comma-separated terms. Fewer than two leave the line
					// unprocessed, and the simple-term pass then quotes the whole line, including
					// the word NEAR.
					string[] parts = item.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
					if (parts.Length > 1)
					{
						int lastIndex = parts.Length - 1;
						var list = new StringBuilder(item.Length);
						for (int index = 0; index < parts.Length; index++)
						{
							string part = parts[index].Trim();
							if (index < lastIndex)
							{
								list.AppendFormat("\"{0}\",", part);
							}
							else
							{
								// The outer "((" is prepended only once the last part is reached,
								// because the earlier parts are appended first.
								list.Insert(0, "((");
								// With three or more parts a trailing number is used as the
								// maximum distance. Example: NEAR a,b,5 gives NEAR (("a","b"),5).
								// Otherwise the last part is quoted as a term and a distance of 20
								// is used: NEAR a,b gives NEAR (("a","b"), 20).
								if (parts.Length > 2 && Regex.IsMatch(part, @"^\x20*\d+\x20*$")) // Used as the "proximity" token (i.e. it must be a number)
								{
									// all but last are quoted
									list.Length--;
									list.AppendFormat("),{0})", part);
								}
								else
								{
									list.AppendFormat("\"{0}\"), 20)", part);
								}
							}
						}
						sb.Append(list);
						itemLine.Item = sb.ToString();
						itemLine.Processed = true;
					}
				}
			}
		}

		private static void AddQuotesForSimpleTerm(IList<ItemLine> itemLines, bool isValidating)
		{
			// process unquoted line
			foreach (ItemLine itemLine in itemLines.Where(i => !i.Processed))
			{
				if (itemLine.Item.StartsWith("NOT ", StringComparison.InvariantCultureIgnoreCase))
				{
					// put the not outside the quotes
					string value = itemLine.Item.Substring("NOT ".Length).Trim();
					itemLine.Item = string.Format("NOT \"{0}\"", value);
				}
				else
				{
					itemLine.Item = string.Format("\"{0}\"", itemLine.Item);
				}
				itemLine.Processed = true;
			}
		}

		private static IList<string> ConvertToWordsFromBasicMode(string text)
		{
			// remove boolean operator from words
			text = text.Replace(" NEAR ", "\r\n");
			text = text.Replace(" OR ", "\r\n");
			text = text.Replace(" NOT ", "\r\n");
			return text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}

		#endregion Private Methods

		#region Nested Types

		private class ItemLine
		{
			#region Constructors

			public ItemLine(string item)
			{
				// Trimmed so that the prefix checks for NEAR and NOT see the keyword at position
				// 0.
				Item = item.Trim();
			}

			#endregion Constructors

			#region Public Properties

			public string Item { get; set; }

			public bool Processed { get; set; }

			#endregion Public Properties
		}

		#endregion Nested Types
	}
}
