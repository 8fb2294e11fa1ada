/*
 * Converts between collections and delimited strings, and clones, compares and reorders lists.
 * Most string builders return null instead of an empty string when there is nothing to join.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.Lib.Helpers
{
    public static class ListHelper
    {
        public static IEnumerable<T> PopulateCollection<T, TU>(IEnumerable<TU> source, Func<TU, T> getSingleItem) where T : class
        {
            // Deferred LINQ projection: getSingleItem runs when the result is enumerated, not
            // here.
            return source.Select(getSingleItem);
        }

        public static string ConvertIntListToCommaString(this IEnumerable<int> idList)
        {
            if (idList == null)
            {
                return null;
            }
            string result = string.Join(@",", idList);
            // An empty sequence joins to "" and is returned as null.
            return string.IsNullOrEmpty(result) ? null : result;
        }

        public static string ConvertEnumListToIntCommaString<TValue>(IEnumerable<TValue> enumList) where TValue : struct
        {
            if (enumList == null)
                return null;

            // Non-enum struct types return null instead of throwing.
            if (!typeof(TValue).IsEnum)
                return null;

            string result = "";
            foreach (TValue enumItem in enumList)
            {
                if (!string.IsNullOrEmpty(result))
                    result += ",";

                // Each value is formatted, parsed back and converted with Convert.ToInt32, so
                // members with values 1 and 4 give "1,4".
                object @enum = Enum.Parse(typeof(TValue), enumItem.ToString());
                result += Convert.ToInt32(@enum).ToString();
            }

            return string.IsNullOrEmpty(result) ? null : result;
        }

        public static string ConvertTableIntListToCommaString(IEnumerable<int> idList, int tableId)
        {
            if (idList == null || tableId == 0)
            {
                return null;
            }
            // Each id becomes "tableId,id" and the pairs are joined with "|": ids 4 and 7 with
            // table 2 give "2,4|2,7". An empty list gives "" here, not null.
            return idList.Aggregate("", (current, id) => current + ((string.IsNullOrEmpty(current) ? "" : "|") + tableId.ToString(CultureInfo.InvariantCulture) + "," + id.ToString(CultureInfo.InvariantCulture)));
        }

        public static string ConvertStringListToCommaString(IEnumerable<string> stringList)
        {
            return ConvertToStringWithSeparator(stringList, ",");
        }

        public static string ConvertToStringWithSeparator(IEnumerable<string> stringList, string separator)
        {
            if (stringList == null)
            {
                return null;
            }
            // Null and empty entries are dropped before joining; if nothing is left, the result is
            // null.
            string result = string.Join(separator, stringList.Where(o => !string.IsNullOrEmpty(o)));
            return string.IsNullOrEmpty(result) ? null : result;
        }

        public static List<int> ConvertCommaIdListToIdList(string commaString)
        {
            if (string.IsNullOrEmpty(commaString))
            {
                return null;
            }
            // Each piece from StringHelper.Split goes through int.Parse, so a non-numeric piece
            // throws FormatException.
            var values = StringHelper.Split(commaString, ',', false, false);
            var commaValueList = new List<int>();
            foreach (string s in values)
            {
                commaValueList.Add(int.Parse(s));
            }

            return commaValueList;
        }

        public static List<T> CreateClone<T>(this List<T> items) where T : class
        {
            if (items == null)
            {
                return null;
            }
            var result = new List<T>();
            foreach (var item in items)
            {
                result.Add(item.Clone(true, false));
            }
            return result;
        }

        public static bool IsIntListTheSame(List<int> list1, List<int> list2)
        {
            // Order is ignored: once the counts match, each element of list1 only has to appear
            // somewhere in list2.
            if (list1.Count != list2.Count)
            {
                return false;
            }
            foreach (int item in list1)
            {
                if (list2.IndexOf(item) < 0)
                {
                    return false;
                }
            }
            return true;
        }

        public static string GetCommaWithLastAsAmpersandListToString(IList<string> items)
        {
            if (items.Count == 0)
            {
                return "";
            }
            string result = items[0];
            for (int i = 1; i < items.Count; i++)
            {
                // Gives "John, jane & jack"
                result = result + (string.IsNullOrEmpty(items[i]) ? "" : (i < items.Count - 1 ? ", " : " & ")) + items[i];
            }
            return result;
        }

        /// <summary>
        /// Moves the specified item from position fromIndex to toIndex.
        /// </summary>
        /// <param name="list">List in which the item is to be moved</param>
        /// <param name="fromIndex">The item's starting index</param>
        /// <param name="toIndex">The item's destination index</param>
        public static bool Move(IList list, int fromIndex, int toIndex)
        {
            var count = list.Count;

            // if fromIndex is invalid
            if (count == 0 || fromIndex > count - 1 || toIndex > count-1)
            {
                return false;
            }

            var itemToMove = list[fromIndex];

            // remove item from old position
            list.RemoveAt(fromIndex);

            // insert item into new order
            list.Insert(toIndex, itemToMove);

            // Moving index 0 to 2 in [a, b, c, d] removes a to leave [b, c, d], then inserts at 2,
            // giving [b, c, a, d].
            return true;
        }
    }
}
