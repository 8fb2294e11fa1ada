/*
 * Builds SQL text for global search from user-defined field criteria and keyword criteria. The
 * result is several SELECT statements joined by '|', each returning record ids with a constant 0
 * column. Both builders first attach per-field or per-keyword record counts and use them to order
 * the statements. Those counts are fetched once from IDramevioCommonManager, mapped from XML into
 * RecordCount rows and kept in static fields. Statements after the first add a join on
 * #MasterUserFieldList or #MasterKeywordList, except the multiple-choice form, and these temp
 * tables must exist when the SQL runs. Criteria values are spliced into the text through SqlText
 * and SqlNumber.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Helpers
{
    /// <summary>
    /// One row of the search count data: SourceTableId is compared with DramevioTableId.UserField
    /// or DramevioTableId.Keyword, TableId with the searched table, RecordId with the user field or
    /// keyword id, and Records is the count used for ordering.
    /// </summary>
    internal class RecordCount : IRecordCount
    {
        public int SourceTableId { get; set; }

        public int TableId { get; set; }

        public int RecordId { get; set; }

        public int Records { get; set; }
    }

    public static class SearchSqlHelper
    {
        /// <summary>
        /// Count rows shared by every call; replaced by LoadRecordCounts, and left empty if the
        /// load returns nothing.
        /// </summary>
        private static List<IRecordCount> _recordCounts = new List<IRecordCount>();
        /// <summary>
        /// Set on the first load attempt, even an empty one, so the counts are not fetched again
        /// afterwards and later changes in the database are not seen.
        /// </summary>
        private static bool _countsLoaded;

        /// <summary>
        /// Returns one statement for each criterion whose UserField is set, joined by '|'. Returns
        /// an empty string for a null or empty list. isFirst false adds the #SearchRecordIdList
        /// join; null or true leaves it off.
        /// </summary>
        public static string CustomFileSearchSql(DramevioTableId tableId, IList<ISearchUserField> userFields, bool? isFirst = null)
        {
            if (userFields == null || userFields.Count == 0)
                return string.Empty;

            var searchSql = string.Empty;

            var extraCollection = string.Empty;

            var searchJoin = string.Empty;

            if (isFirst.HasValue && !isFirst.Value)
            {
                searchJoin = "JOIN #SearchRecordIdList srl ON srl.Id = rid.Id AND srl.IsIncluded = 1 ";
            }

            // Must run before the sort below, which reads RecordCount from each field.
            WorkOutUserFieldCounts(userFields, tableId);

            // Sorts higher Option values first. Within an option, fields with fewer counted
            // records come first, except NotExists, where the negated count puts the most counted
            // first. Example: NotExists fields counted 3 and 50 sort as 50, then 3.
            // AttachmentOption breaks ties.
            foreach (
                var field in
                    userFields.OrderByDescending(x => x.Option)
                        .ThenBy(x => x.Option == SearchValueOption.NotExists ? -x.RecordCount : x.RecordCount)
                        .ThenBy(x => x.AttachmentOption))
            {
                if (field.UserField != null)
                {
                    // Applicant and Person both read the Person table through GetTableName.
                    var query = "SELECT DISTINCT rid.Id, 0 FROM " + GetTableName(tableId) + " rid ";
                    // GetExtraWhere ends in AND so it can precede the status test; e.g. Placement
                    // gives ' WHERE rid.RecordType = 0 AND rid.RecordStatus <> 2'.
                    var mainWhere = string.Format(" WHERE {0} rid.RecordStatus <> 2", GetExtraWhere(tableId));

                    var exists = string.Empty;
                    var anotherWhere = string.Empty;
                    var append = string.Empty;

                    // NotExists makes the value join a LEFT JOIN and keeps rows where no
                    // UserFieldValue matched, i.e. records with no value for this field.
                    if (field.Option == SearchValueOption.NotExists)
                    {
                        exists = "LEFT ";
                        anotherWhere = " AND ufv.Id IS NULL";
                    }

                    // Join order is: the earlier-results join, then the master-list join (empty
                    // for the first statement), then the optional LEFT directly before JOIN
                    // UserFieldValue.
                    var join = string.Format("{0}{1}{2}JOIN UserFieldValue ufv" +
                                             " ON ufv.UserFieldId = {3}" +
                                             " AND ufv.TableId = {4}" +
                                             " AND ufv.RecordId = rid.Id",
                                             searchJoin, extraCollection, exists, field.UserFieldId, (int)tableId);

                    switch (field.UserField.DataType)
                    {
                        case DramevioDataType.MultipleChoice:
                            // A non-empty LowerValue replaces the whole statement with a CTE of
                            // LIKE patterns, one per '|'-separated choice. A record matches when
                            // its StringValue contains any of them; e.g. 'Red|Blue' gives
                            // ('%Red%'),('%Blue%'). This form reads only UserFieldValue, so the
                            // table, status filter and temp-table joins are not part of it.
                            if (!string.IsNullOrEmpty(field.LowerValue))
                            {
                                query = string.Empty;
                                join = string.Empty;

                                // The leading ';' ends any preceding statement, which SQL Server
                                // requires before WITH.
                                var firstValue = ";WITH CTE AS (SELECT VALUE FROM (VALUES";
                                var comma = string.Empty;
                                foreach (var str in field.LowerValue.Split('|'))
                                {
                                    firstValue += comma + "('%" + SqlText(str) + "%')";
                                    comma = ",";
                                }
                                mainWhere = string.Format(
                                    "{0}) V(VALUE)) \r\n" +
                                    "SELECT\r\n" +
                                    "  ufv.RecordId,\r\n" +
                                    "  0\r\n" +
                                    "FROM\r\n" +
                                    "  UserFieldValue ufv\r\n" +
                                    "WHERE\r\n" +
                                    "  ufv.UserFieldId = {1}\r\n" +
                                    "  AND\r\n" +
                                    "  ufv.TableId = {2}\r\n" +
                                    "  AND EXISTS ( SELECT TOP 1 1 FROM CTE WHERE ufv.StringValue LIKE CTE.VALUE)", firstValue, field.UserFieldId, (int)tableId);
                            }
                            break;
                        case DramevioDataType.Boolean:
                            if (!string.IsNullOrEmpty(field.LowerValue))
                            {
                                // SqlNumber passes through only numeric text. So '1' filters as
                                // given, while 'true' becomes NULL and the comparison matches no
                                // rows.
                                mainWhere += " AND ufv.BoolValue = " + SqlNumber(field.LowerValue);
                            }
                            break;
                        case DramevioDataType.Integer:
                            if (!string.IsNullOrEmpty(field.LowerValue))
                            {
                                // Each bound is optional and inclusive; e.g. LowerValue '5' with
                                // an empty UpperValue gives only ' AND ufv.IntegerValue >= 5'.
                                mainWhere += " AND ufv.IntegerValue >= " + SqlNumber(field.LowerValue);
                            }
                            if (!string.IsNullOrEmpty(field.UpperValue))
                            {
                                mainWhere += " AND ufv.IntegerValue <= " + SqlNumber(field.UpperValue);
                            }
                            break;
                        case DramevioDataType.Decimal:
                            if (!string.IsNullOrEmpty(field.LowerValue))
                            {
                                mainWhere += " AND ufv.DecimalValue >= " + SqlNumber(field.LowerValue);
                            }
                            if (!string.IsNullOrEmpty(field.UpperValue))
                            {
                                mainWhere += " AND ufv.DecimalValue <= " + SqlNumber(field.UpperValue);
                            }
                            break;
                        case DramevioDataType.DateTime:
                            if (!string.IsNullOrEmpty(field.LowerValue))
                            {
                                // Date bounds become quoted SQL strings after SqlText doubles
                                // single quotes; the text is otherwise used as typed.
                                mainWhere += " AND ufv.DateTimeValue >= '" + SqlText(field.LowerValue) + "'";
                            }
                            if (!string.IsNullOrEmpty(field.UpperValue))
                            {
                                mainWhere += " AND ufv.DateTimeValue <= '" + SqlText(field.UpperValue) + "'";
                            }
                            break;
                        case DramevioDataType.Date:
                            if (!string.IsNullOrEmpty(field.LowerValue))
                            {
                                mainWhere += " AND ufv.DateValue >= '" + SqlText(field.LowerValue) + "'";
                            }
                            if (!string.IsNullOrEmpty(field.UpperValue))
                            {
                                mainWhere += " AND ufv.DateValue <= '" + SqlText(field.UpperValue) + "'";
                            }
                            break;
                        // DateRange filters the start (DateValue) and the end (EndDateValue)
                        // separately, each with optional inclusive bounds.
                        case DramevioDataType.DateRange:
                            if (!string.IsNullOrEmpty(field.LowerValue))
                            {
                                mainWhere += " AND ufv.DateValue >= '" + SqlText(field.LowerValue) + "'";
                            }
                            if (!string.IsNullOrEmpty(field.UpperValue))
                            {
                                mainWhere += " AND ufv.DateValue <= '" + SqlText(field.UpperValue) + "'";
                            }
                            if (!string.IsNullOrEmpty(field.EndLowerValue))
                            {
                                mainWhere += " AND ufv.EndDateValue >= '" + SqlText(field.EndLowerValue) + "'";
                            }
                            if (!string.IsNullOrEmpty(field.EndUpperValue))
                            {
                                mainWhere += " AND ufv.EndDateValue <= '" + SqlText(field.EndUpperValue) + "'";
                            }
                            break;
                    }

                    // The attachment tests correlate DocumentRecordLink.RecordId with the matched
                    // UserFieldValue id, not with the record id.
                    switch (field.AttachmentOption)
                    {
                        case SearchAttachmentOption.HaveAttachment:
                            mainWhere +=
                                " AND EXISTS(SELECT 1 FROM DocumentRecordLink drl WHERE drl.TableId = 89 AND drl.RecordId = ufv.Id)";
                            break;
                        case SearchAttachmentOption.DoNotHaveAttachment:
                            mainWhere +=
                                " AND NOT EXISTS(SELECT 1 FROM DocumentRecordLink drl WHERE drl.TableId = 89 AND drl.RecordId = ufv.Id)";
                            break;
                    }

                    // '|' goes between statements only, never before the first.
                    if (!string.IsNullOrEmpty(searchSql))
                    {
                        searchSql += "|";
                    }

                    searchSql += query + join + mainWhere + anotherWhere;

                    // Set after the first built statement, so only later statements join
                    // #MasterUserFieldList.
                    extraCollection = "JOIN #MasterUserFieldList mul ON mul.Id = rid.Id AND mul.IsIncluded = 1 ";
                }
            }

            return searchSql;
        }

        /// <summary>
        /// Builds one statement per keyword group. Groups in keywordsWith keep records linked to
        /// the group's keyword or any of its sub-keywords. Groups in keywordsNot keep records
        /// linked to none of them. Returns empty when both lists are null or empty.
        /// </summary>
        public static string KeywordSearchSql(DramevioTableId tableId, IList<IKeywordSearchItems> keywordsWith, IList<IKeywordSearchItems> keywordsNot, bool? isFirst = null)
        {
            var searchSql = string.Empty;

            var join = string.Empty;

            var keywordCount = 0;
            if (keywordsWith != null)
                keywordCount += keywordsWith.Count;
            if (keywordsNot != null)
                keywordCount += keywordsNot.Count;

            if (keywordCount == 0)
                return string.Empty;
            
            var tableName = DramevioHelper.TableNameForTableId(tableId);

            string extraWhere = null;

            // Same record filters as GetExtraWhere, but for the rec alias; other tables get no
            // extra condition.
            if (tableId == DramevioTableId.Person || tableId == DramevioTableId.Applicant)
            {
                extraWhere = " AND rec.RegistrationType = 2";
            }

            if (tableId == DramevioTableId.Placement)
            {
                extraWhere = " AND rec.RecordType = 0";
            }

            var extraJoins = string.Empty;

            var stringJoins = " JOIN #MasterKeywordList mkl ON mkl.Id = rec.Id AND mkl.IsIncluded = 1";

            // when search is second or more search.
            if (isFirst.HasValue && !isFirst.Value)
            {
                extraJoins = " JOIN #SearchRecordIdList srl ON srl.Id = rec.Id AND srl.IsIncluded = 1";
            }

            // The first statement gets no temp-table join when isFirst is true or null (extraJoins
            // stays empty for null). It gets only the #SearchRecordIdList join when isFirst is
            // false.
            var anotherPlaceJoin = isFirst.HasValue && isFirst.Value ? string.Empty : extraJoins;

            if (keywordsWith != null && keywordsWith.Count > 0)
            {
                WorkOutKeywordFieldCounts(keywordsWith, tableId);

                // Least-counted groups come first.
                foreach (var keyword in
                    keywordsWith.OrderBy(x => x.RecordCount))
                {
                    if (!searchSql.IsNullOrEmpty()) searchSql = searchSql + "|";

                    // The IN list holds the group's keyword id and its sub-keyword ids, so a link
                    // to any of them matches.
                    join = string.Format("JOIN KeywordRecordLink krl ON krl.TableId = {0} AND krl.RecordId = rec.Id AND krl.KeywordId IN {1}",
                                    (int)tableId, BuildKeywordIdList(keyword));

                    searchSql = searchSql + "SELECT DISTINCT rec.Id, 0 FROM " + tableName + " rec" + anotherPlaceJoin
                                + " " + join + " WHERE rec.RecordStatus <> 2" + extraWhere;

                    // Every later statement also joins #MasterKeywordList, plus
                    // #SearchRecordIdList when isFirst is false.
                    anotherPlaceJoin = stringJoins + extraJoins;
                }
            }

            if (keywordsNot != null && keywordsNot.Count > 0)
            {
                WorkOutKeywordFieldCounts(keywordsNot, tableId);

                // Exclusion groups run most-counted first. They carry on from the anotherPlaceJoin
                // left by the include loop, so the first exclusion statement lacks
                // #MasterKeywordList only when keywordsWith had no groups.
                foreach (var keywordNot in keywordsNot.OrderByDescending(x => x.RecordCount))
                {
                    if (!searchSql.IsNullOrEmpty()) searchSql = searchSql + "|";

                    join = string.Format("LEFT JOIN KeywordRecordLink krl ON krl.TableId = {0} AND krl.RecordId = rec.Id AND krl.KeywordId IN {1}",
                                    (int)tableId, BuildKeywordIdList(keywordNot));

                    // LEFT JOIN plus krl.Id IS NULL keeps records with no link to any id in the
                    // group.
                    var where = extraWhere + " AND krl.Id IS NULL";


                    searchSql = searchSql + "SELECT DISTINCT rec.Id, 0 FROM " + tableName + " rec" + anotherPlaceJoin
                                + " " + join + " WHERE rec.RecordStatus <> 2" + where;

                    anotherPlaceJoin = stringJoins + extraJoins;
                }
            }

            // join is set by whichever loop ran, so the built text is returned whenever there was
            // at least one group.
            return string.IsNullOrEmpty(join) ? string.Empty : searchSql;
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes for use inside a quoted SQL literal; e.g. O'Neil becomes
            // O''Neil. Null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string SqlNumber(string value)
        {
            decimal number;
            // Returns the trimmed input when it parses as an invariant-culture number (sign,
            // decimal point and exponent allowed). Otherwise returns the SQL literal NULL; e.g. '
            // 12.5 ' gives '12.5' and '12,5' gives NULL.
            return decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                ? value.Trim()
                : "NULL";
        }

        private static object GetExtraWhere(DramevioTableId tableId)
        {
            if (tableId == DramevioTableId.Person || tableId == DramevioTableId.Applicant)
                return "rid.RegistrationType = 2 AND";

            if (tableId == DramevioTableId.Placement)
                return "rid.RecordType = 0 AND";

            return string.Empty;
        }

        /// <summary>
        /// Unlisted table ids give an empty table name.
        /// </summary>
        private static string GetTableName(DramevioTableId tableId)
        {
            switch (tableId)
            {
                case DramevioTableId.Applicant:
                case DramevioTableId.Person:
                    return "Person";
                case DramevioTableId.Placement:
                    return "Placement";
                case DramevioTableId.Job:
                    return "Job";
                case DramevioTableId.Company:
                    return "Company";
                case DramevioTableId.CompanyContact:
                    return "CompanyContact";
                default:
                    return string.Empty;
            }
        }

        private static string BuildKeywordIdList(IKeywordSearchItems keywords)
        {
            // The parent id comes first, then the sub-keyword ids; e.g. 5 with subs 7 and 9 gives
            // 5, 7, 9 in parentheses. Keywords must not be null, or Select throws.
            var keywordIds = new List<int> { keywords.KeywordId };
            keywordIds.AddRange(keywords.Keywords.Select(keyword => keyword.KeywordId));
            return string.Format("({0})", ListHelper.ConvertIntListToCommaString(keywordIds));
        }

        private static void WorkOutUserFieldCounts(IList<ISearchUserField> userFields, DramevioTableId tableId)
        {
            if (!_countsLoaded)
                LoadRecordCounts();

            foreach (var field in userFields)
            {
                // Uses the first count row for this user field on the searched table; a missing
                // row gives 0.
                var recordCount = _recordCounts.FirstOrDefault(x => x.SourceTableId == (int)DramevioTableId.UserField && x.TableId == (int)tableId && x.RecordId == field.UserFieldId);
                field.RecordCount = recordCount == null ? 0 : recordCount.Records;
            }
        }

        private static void WorkOutKeywordFieldCounts(IList<IKeywordSearchItems> keywords, DramevioTableId tableId)
        {
            if (!_countsLoaded)
                LoadRecordCounts();

            foreach (var keyword in keywords)
            {
                // A group's count becomes the largest of its own and its sub-keywords' counts;
                // e.g. own 10 with subs 40 and 5 gives 40. Missing rows count as 0.
                var per = _recordCounts.FirstOrDefault(x => x.SourceTableId == (int)DramevioTableId.Keyword && x.TableId == (int)tableId && x.RecordId == keyword.KeywordId);
                keyword.RecordCount = per == null ? 0 : per.Records;
                foreach (var subKeyword in keyword.Keywords)
                {
                    per = _recordCounts.FirstOrDefault(x => x.SourceTableId == (int)DramevioTableId.Keyword && x.TableId == (int)tableId && x.RecordId == subKeyword.KeywordId);
                    subKeyword.RecordCount = per == null ? 0 : per.Records;

                    if (subKeyword.RecordCount > keyword.RecordCount)
                        keyword.RecordCount = subKeyword.RecordCount;
                }
            }
        }

        private static void LoadRecordCounts()
        {
            var result =
                IoC.Resolve<IDramevioCommonManager>().LoadSearchRecordCounts();

            // Marked loaded before mapping, so an empty result or a mapping exception still stops
            // later loads.
            _countsLoaded = true;
            if (!result.IsNullOrEmpty())
            {
                _recordCounts =
                    XmlDataHelper.MapXmlData<IRecordCount, RecordCount>(result);
            }
        }

    }
}
