using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
	/// Various Linq extensions.
    /// </summary>
    public static class EnumerableExtension
    {
        /// <summary>
	   /// Retunrs true if it matches a value in a list with case insensitivity
        /// </summary>
        public static bool ContainsNeutral(this IEnumerable<string> source, string value)
        {
            // The comparer ignores case under invariant culture rules, so the result does not
            // depend on the thread's current culture.
            return source.Contains(value, StringComparer.InvariantCultureIgnoreCase);
        }   

        /// <summary>
	/// Returns a delimited format of email addresses. What would be visually equivalent to a collection of strings separated by newlines.
        /// </summary>
        public static string SetEmailAddress(this IEnumerable<string> emailAddresses)
        {
            if (emailAddresses == null) return null;

            // The seed is empty, so when no address passes IsEmail the result is an empty string;
            // a null collection returns null instead. Each kept address gets a
            // trailing newline that the final TrimEnd strips.
            return emailAddresses.Where(s => s.IsEmail()).Aggregate(string.Empty, (current, address) => current + (address + Environment.NewLine)).TrimEnd(Environment.NewLine.ToCharArray());
        } 

        /// <summary>
	/// An extension method for collections which can be used in all places for a nice Linq feeling.
        /// </summary>
        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> enumerable, Action<T> action)
        {
            // A List<T> is reused as is, so the returned value is the same instance the caller
            // passed; any other sequence is enumerated once into a new list, and null becomes an
            // empty list.
            var entities = enumerable as List<T> ?? enumerable?.ToList() ?? new List<T>();

            if (enumerable != null)
                foreach (var entity in entities)
                {
                    action(entity);
                }
            return entities;
        }

        /// <summary>
        /// Checks whether a collection is null or empty.
        /// </summary>
        /// <typeparam name="T">The type of the elements of <paramref name="enumerable" />.</typeparam>
        /// <param name="enumerable">The IEnumerable&lt;T&gt; to check.</param>
        /// <returns>True, if null or empty, false otherwise.</returns>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> enumerable)
        {
            return enumerable == null || !enumerable.Any();
        }

        /// <summary>
        /// filter for distinct
        /// </summary>
        /// <typeparam name="TSource">The type of the t source.</typeparam>
        /// <typeparam name="TKey">The type of the t key.</typeparam>
        /// <param name="source">The source.</param>
        /// <param name="getKey">The get key.</param>
        /// <returns>IEnumerable&lt;TSource&gt;.</returns>
        public static IEnumerable<TSource> Distinct<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> getKey)
        {
            var dictionary = new HashSet<TKey>();
            // The HashSet is created anew for each enumeration of the result, so every
            // enumeration yields the same items. The first item for each key wins.
            foreach (var distinct in source.Where(candidate => dictionary.Add(getKey(candidate))))
                yield return distinct;
        }

        /// <summary>
        /// An extension method for easily converting an IEnumerable collection to an ObservableCollection.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerable"></param>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> enumerable)
        {
            var observableCollection = new ObservableCollection<T>();
            foreach (var element in enumerable)
            {
                observableCollection.Add(element);
            }
            return observableCollection;
        }

        /// <summary>
        /// An extension method for easily converting an IEnumerable collection into a comma separated list.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerable"></param>
        public static string ToDelimitedString<T>(this IEnumerable<T> enumerable, char delimiter = ',')
        {
            return string.Join(delimiter.ToString(CultureInfo.InvariantCulture), enumerable);
        }

        /// <summary>
        /// An extension method for easily converting an IEnumerable collection into a comma separated list.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerable"></param>
        public static string ToCsv<T>(this IEnumerable<T> enumerable)
        {
            // Any() starts an enumeration, so a one-pass sequence is consumed twice here.
            if (enumerable == null || !enumerable.Any()) return string.Empty;

            var headerDelimiter = Environment.NewLine;
            var returnDataStringBuilder = new StringBuilder();
            // Columns come from the declared type T, so every row has the same header order.
            var properties = typeof(T).GetProperties();
            foreach (var t in properties)
            {
                // Every header and row field ends with a comma, giving a trailing comma before
                // each newline.
                returnDataStringBuilder.Append(t.Name + ",");
            }
            returnDataStringBuilder.Append(headerDelimiter);

            foreach (var data in enumerable)
            {
                foreach (var t in properties)
                {
                    // The value is read from the runtime type with DeclaredOnly, falling back to
                    // the property of T when it is inherited from a base type. A null value
                    // converts to an empty string, and commas in a value become spaces so they
                    // cannot split a column.
                    var columnDataString = Convert.ToString((data.GetType().GetProperty(t.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) ?? t).GetValue(data, null)).Replace(',', ' ') + ",";
                    returnDataStringBuilder.Append(columnDataString);
                }
                returnDataStringBuilder.Append(headerDelimiter);
            }

            return returnDataStringBuilder.ToString();
        }

        /// <summary>
        /// Traverses an object hierarchy and return a flattened list of elements
        /// 
        /// Assumes that there are no loops in the object hierarchy!
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<T> Traverse<T>(this IEnumerable<T> items, Func<T, IEnumerable<T>> childSelector)
        {
            // Depth first traversal: the stack pops the last pushed item first, so siblings come
            // out in reverse order. A cycle in the hierarchy never ends.
            var stack = new Stack<T>(items);
            while (stack.Any())
            {
                var next = stack.Pop();
                yield return next;
                foreach (var child in childSelector(next))
                    stack.Push(child);
            }
        }

        /// <summary>
        /// Split a list into the given number of parts
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="parts"></param>
        /// <returns></returns>
        public static IEnumerable<IEnumerable<T>> Split<T>(this IEnumerable<T> list, int parts)
        {
            var i = 0;
            // Items are dealt round robin, e.g. 5 items into 2 parts give {0,2,4} and {1,3}. The
            // counter is captured, so a second enumeration continues numbering from where the
            // first stopped. A parts value of zero throws DivideByZeroException.
            return list.GroupBy(item => i++ % parts).Select(part => part.AsEnumerable());
        } 
    }
}
