/*
 * Common collection contract. T is covariant, so, for example, an
 * IBaseObjectEnumerable<IAttachment> can be used as an IBaseObjectEnumerable<IBaseObject>. The
 * class constraint limits T to reference types.
 */
using System.Collections;
using System.Collections.Generic;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IBaseObjectEnumerable<out T> : IBaseObject, IEnumerable<T> where T : class
    {
        int Count { get; }
        object Parent { get; }
        IFolder ParentFolder { get; }
        T this[int index] { get; }

        /// <summary>
        /// Returns a plain IEnumerable&lt;T&gt; in reverse order, separate from the forward
        /// enumeration given by IEnumerable&lt;T&gt;.
        /// </summary>
        IEnumerable<T> Reverse();
    }
}
