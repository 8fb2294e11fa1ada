/*
 * An immutable page of results holding the page's items, a total count and the first row number.
 * The constructors chain, so the items are checked and copied in one place and the first row stays
 * 0 unless given.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Ixledor.Common.Lib.Helpers
{
    public class PagedResult<T>
    {
        private readonly ReadOnlyCollection<T> _result;

        private readonly int _total;

        private readonly int _firstRowNumber;

        public PagedResult(IEnumerable<T> result, int total, int firstRow)
            : this(result, total)
        {
            Check.Argument.IsNotNegative(firstRow, "firstRow");

            _firstRowNumber = firstRow;
        }

        public PagedResult(IEnumerable<T> result, int total)
        {
            Check.Argument.IsNotNull(result, "result");
            Check.Argument.IsNotNegative(total, "total");

            // The source is copied into a new list wrapped read-only. Later changes to the source
            // do not show, and Add or Remove on Result throws NotSupportedException.
            _result = new ReadOnlyCollection<T>(new List<T>(result));
            _total = total;
        }

        public PagedResult()
            : this(new List<T>(), 0)
        {
        }

        public ICollection<T> Result { get { return _result; } }

        /// <summary>
        /// Total is stored as given and is not checked against the number of items in Result.
        /// </summary>
        public int Total { get { return _total; } }

        public int FirstRowNumber { get { return _firstRowNumber; } }

        public bool IsEmpty { get { return _result.Count == 0; } }
    }
}
