/*
 * Reverses the default ordering of T, for example placing 2 before 1, yet still sorts nulls first.
 */
using System.Collections.Generic;

namespace Ixledor.Common.Lib.Types
{
    public class DescendingComparer<T> : IComparer<T>
    {
        public int Compare(T x, T y)
        {
            if (x == null)
                return y == null ? 0 : -1;
            else if (y == null)
                return 1;

            return Comparer<T>.Default.Compare(y, x);
        }
    }
}
