using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
    /// List extension methods
    /// </summary>
    public static class ListExtension
    {
        /// <summary>
        /// Clones a list of an interface type. Currently, this does not work with models having ignored attributes.This method assumes that there are no circular object references.
        /// </summary>
        /// <typeparam name="TInterface">The interface type of the object being cloned.</typeparam>
        /// <typeparam name="TClass">The implementation class of the object being cloned.;</typeparam>
        /// <param name="list"></param>
        /// <param name="copyReferences">If false, only value types will get copied.</param>
        /// <returns>IEnumerable&lt;TInterface&gt;.</returns>
        public static IList<TInterface> Clone<TInterface, TClass>(this IList<TInterface> list, bool copyReferences = false) where TClass : class, TInterface
        {
            // Each item is cast through object to TClass, so an item of another implementing type
            // throws InvalidCastException. clearIfNull is false, so null items stay null.
            return list.Select(item => ((TClass)(object)item).Clone(false, copyReferences)).Select(dummy => (TInterface)dummy).ToList();
        }     

        /// <summary>
        /// Finds the object.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">The list.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="value">The value.</param>
        /// <param name="index">The index.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="exactMatch">if set to <c>true</c> [exact match].</param>
        /// <returns>T.</returns>
        public static T FindObject<T>(this IList<T> list, string propertyName, object value, ref int index, int startIndex = 0, bool exactMatch = false) where T : class
        {
            // A null value returns before index is reset, leaving the caller's index unchanged.
            if (value == null)
                return null;

            index = -1;
            // "%" separates terms that must all match, e.g. "ab%cd" needs both "ab" and "cd" in
            // the property text.
            var values = value.ToString().Split('%');

            if (startIndex >= list.Count) return null;

            for (var i = startIndex; i < list.Count; i++)
            {
                // Items with no such property are skipped rather than failing the search.
                var info = (list[i]).GetType().GetProperty(propertyName);
                if (info == null) continue;

                // Items with a null property value are skipped. Both sides are lowered with the current
                // culture, but IndexOf compares with invariant culture rules.
                var propertyValue = info.GetValue(list[i], null);
                if (propertyValue == null) continue;
                var compareValue = propertyValue.ToString().ToLower();
                var matchCount = 0;

                foreach (var v in values)
                {
                    if (exactMatch)
                    {
                        if (compareValue.Equals(v.ToLower()))
                            matchCount += 1;
                    }
                    else if (compareValue.IndexOf(v.ToLower(), StringComparison.InvariantCulture) >= 0)
                    {
                        matchCount += 1;
                    }
                }

                // Every term must match; with exactMatch, more than one distinct term can never
                // match all at once.
                if (matchCount != values.Length) continue;

                index = i;
                return list[index];
            }

            return null;
        }

        /// <summary>
        /// Finds the object.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">The list.</param>
        /// <param name="propertyNames">The property names.</param>
        /// <param name="values">The values.</param>
        /// <param name="index">The index.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="exactMatch">if set to <c>true</c> [exact match].</param>
        /// <returns>T.</returns>
        public static T FindObject<T>(this IList<T> list, string[] propertyNames, object[] values, ref int index, int startIndex = 0, bool exactMatch = false) where T : class
        {
            // Returns the first item from startIndex where every non-null value matches its
            // property; null values act as wildcards.
            object rObject = null;

            if (list.Count == 0)
            {
                return null;
            }

            if ((values.Length == 0) || (propertyNames.Length == 0))
            {
                return null;
            }

            // Names and values are paired by position, so different lengths cannot be paired and
            // return null.
            if (propertyNames.Length != values.Length)
            {
                return null;
            }

            var nonNull = 0;

            for (var i = 0; i < values.Length; i++)
            {
                if (values[i] != null)
                {
                    nonNull += 1;
                }
            }

            if (nonNull == 0)
            {
                return null;
            }

            var subValues = new string[propertyNames.Length][];
            string[] forwardValues = null;
            index = -1;

            for (var i = 0; i < propertyNames.Length; i++)
            {
                // A null value gets an empty term list, so it matches any property value in the
                // forward checks below.
                subValues[i] = values[i] == null ? new string[0] : values[i].ToString().Split('%');
            }

            for (var i = 0; i < propertyNames.Length; i++)
            {
                if (values[i] != null)
                {
                    do
                    {
                        // The first non-null value finds a candidate, and the later properties are
                        // checked on that same item.
                        var listObject = list.FindObject(propertyNames[i], values[i], ref index, startIndex, exactMatch);

                        if (listObject != null)
                        {
                            if (i < propertyNames.Length)
                            {
                                var forwardMatch = 0;

                                for (var j = i + 1; j < propertyNames.Length; j++)
                                {
                                    var info = (listObject).GetType().GetProperty(propertyNames[j]);

                                    // A later property missing from the item is not counted, so
                                    // that item fails the forward check.
                                    if (info == null) continue;

                                    var compareValue = Convert.ToString(info.GetValue(listObject, null)).ToLower();
                                    var matchCount = 0;
                                    forwardValues = subValues[j];

                                    foreach (var v in forwardValues)
                                    {
                                        if (exactMatch)
                                        {
                                            if (compareValue.Equals(v.ToLower()))
                                                matchCount += 1;
                                        }
                                        else if (compareValue.IndexOf(v.ToLower(), StringComparison.InvariantCulture) >= 0)
                                        {
                                            matchCount += 1;
                                        }
                                    }

                                    if (matchCount == forwardValues.Length)
                                    {
                                        forwardMatch += 1;
                                    }
                                }

                                // Every property after i must match for the candidate to be
                                // returned.
                                if (forwardMatch == (propertyNames.Length - i - 1))
                                {
                                    rObject = listObject;

                                    return (T)rObject;
                                }

                                // On a failed forward match the search resumes after the
                                // candidate; the loop stops when a search finds nothing.
                                startIndex = index + 1;
                            }
                            else
                            {
                                rObject = listObject;
                            }
                        }
                        else
                        {
                            // No further candidate for this property means no item can match, so
                            // the search ends with null.
                            return null;
                        }
                    }
                    while (index >= 0);
                }
            }

            return (T)rObject;
        }

        /// <summary>
        /// Gets the string list.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">The list.</param>
        /// <param name="properties">The properties.</param>
        /// <param name="separator">The separator.</param>
        /// <returns>List&lt;System.String&gt;.</returns>
        public static List<string> GetStringList<T>(this IList<T> list, string[] properties, string separator = " ")
        {
            var stringList = new List<string>();

            if (properties.Length == 0)
            {
                return stringList;
            }

            if (list.Count <= 0) return stringList;

            for (var i = 0; i < list.Count; i++)
            {
                var item = string.Empty;

                for (long j = 0; j < properties.Length; j++)
                {
                    string informationString;

                    try
                    {
                        // A missing property or a null value gives an empty text, so every item
                        // keeps its row.
                        informationString = Convert.ToString((list[i]).GetType().GetProperty(properties[j])?.GetValue(list[i], null));
                    }
                    catch
                    {
                        return stringList;
                    }

                    if (j == 0)
                    {
                        item = informationString;
                    }
                    else
                    {
                        item = item + separator + informationString;
                    }
                }

                stringList.Add(item);
            }

            return stringList;
        }

        /// <summary>
        /// Exchanges the specified index 1.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">The IList.</param>
        /// <param name="index1">The index1.</param>
        /// <param name="index2">The index2.</param>
        /// <returns>bool.</returns>
        public static bool Exchange<T>(this IList<T> list, int index1, int index2)
        {
            // Out of range indexes, including -1 from a failed IndexOf, give false and leave the
            // list unchanged.
            if (!list.IsValidIndex(index1) || !list.IsValidIndex(index2))
            {
                return false;
            }

            (list[index1], list[index2]) = (list[index2], list[index1]);

            return true;
        }

        /// <summary>
        /// Exchanges the specified item 1.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">The IList.</param>
        /// <param name="item1">The item1.</param>
        /// <param name="item2">The item2.</param>
        /// <returns>bool.</returns>
        public static bool Exchange<T>(this IList<T> list, T item1, T item2)
        {
            // IndexOf finds the first equal item, so with duplicates only the first occurrences
            // are swapped.
            return list.Exchange(list.IndexOf(item1), list.IndexOf(item2));
        }

        /// <summary>
        /// Determines whether [is valid index] [the specified list].
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">The IList.</param>
        /// <param name="index">The index.</param>
        /// <returns><c>true</c> if [is valid index] [the specified list]; otherwise, <c>false</c>.</returns>
        public static bool IsValidIndex<T>(this IList<T> list, int index)
        {
            return index >= 0 && index < list.Count;
        }

        /// <summary>
        /// Faster way to the the list without the specified items.
        /// </summary>
        /// <typeparam name="T">The type of the t.</typeparam>
        /// <param name="list">The list.</param>
        /// <param name="list2">The list2.</param>
        /// <param name="compare">A function that compares the items; return true for equal, and false for not equal. Has two parameters of type T, which are the items to compare.</param>
        /// <returns>IList&lt;T&gt;.</returns>
        public static IList<T> Except<T>(this IList<T> list, IList<T> list2, Func<T, T, bool> compare) where T: class
        {
            // The list to return.
            IList<T> returnList = new List<T>();

            // Return all if the parameter is null.
            if (list2 == null)
            {
                // Return the first list.
                return list;
            }

            //loop the list keeping the ones that were not on list 2.
            foreach (var t in list)
            {
                // if this one was on list 2, then continue.
                if (list2.FirstOrDefault(x => compare(x, t)) != null) continue;

                // Add the item to the list.
                returnList.Add(t);
            }

            // Return the list.
            return returnList;
        }

        /// <summary>
        /// An extension method for collections which can be used in all places for a nice Linq feeling.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="items">The items.</param>
        /// <param name="skipDuplicate">if set to <c>true</c> [skip duplicate].</param>
        public static void AddRange(this IList target, IEnumerable items, bool skipDuplicate = false)
        {
            // With skipDuplicate, an item already in target, or repeated in items, is added only
            // once.
            foreach (var entity in items)
            {
                if (!skipDuplicate || !target.Contains(entity))
                {
                    target.Add(entity);
                }
            }
        }

        /// <summary>
        /// The same for collections typed by their items, which need not be lists.
        /// </summary>
        public static void AddRange<T>(this ICollection<T> target, IEnumerable<T> items, bool skipDuplicate = false)
        {
            foreach (var entity in items)
            {
                if (!skipDuplicate || !target.Contains(entity))
                {
                    target.Add(entity);
                }
            }
        }

        /// <summary>
        /// An extension method for collections which can be used in all places for a nice Linq feeling.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="items">The items.</param>
        public static void RemoveRange(this IList target, IEnumerable items)
        {
            foreach (var entity in items)
            {
                // Remove deletes only the first equal item, so each occurrence in items removes
                // one copy.
                if (target.Contains(entity)) target.Remove(entity);
            }
        }

        /// <summary>
        /// This function allows us to easily replace an old item with a new item in a List of Ts - by removing the old item and inserting the new item at the same location.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">The list.</param>
        /// <param name="oldItem">The old item.</param>
        /// <param name="newItem">The new item.</param>
        public static void Replace<T>(this IList<T> list, T oldItem, T newItem)
        {
            // When oldItem is absent, IndexOf returns -1 and RemoveAt throws.
            var itemIndex = list.IndexOf(oldItem);
            list.RemoveAt(itemIndex);
            list.Insert(itemIndex, newItem);
        }

        /// <summary>
        /// Shuffles the specified random.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">The list.</param>
        /// <param name="random">Pass in the Random object for stronger random shuffling</param>
        public static void Shuffle<T>(this IList<T> list, Random random)
        {
            // Each pass swaps a random element from the first index slots into position 0. Given
            // the Random, the order is repeatable for the same seed.
            for (var index = list.Count; index > 0; index--)
            {
                var newIndex = random.Next(0, index);
                (list[0], list[newIndex]) = (list[newIndex], list[0]);
            }
        }

        /// <summary>
        /// Chunks the by.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The source.</param>
        /// <param name="chunkSize">Size of the chunk.</param>
        /// <returns>List&lt;List&lt;T&gt;&gt;.</returns>
        public static List<List<T>> ChunkBy<T>(this List<T> source, int chunkSize)
        {
            // Items are grouped by position divided by chunkSize, e.g. 5 items with size 2 give
            // [0,1],[2,3],[4]. A chunkSize of zero throws.
            return source.Select((x, i) => new { Index = i, Value = x }).GroupBy(x => x.Index / chunkSize).Select(x => x.Select(v => v.Value).ToList()).ToList();
        }

        /// <summary>
        /// Pops from the beginning of a list, removing the items from the original list..
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The source.</param>
        /// <param name="count">The count.</param>
        /// <returns>List&lt;T&gt;.</returns>
        public static List<T> Pop<T>(this List<T> source, int count)
        {
            // An empty or null list gives null, not an empty list.
            if (source == null || source.Count == 0)
                return null;

            // Count must not exceed the list length, or GetRange throws.
            var result = source.GetRange(0, count);
            source.RemoveRange(0, count);
            return result;
        }
    }
}
