/*
 * Presents a COM collection as an enumerable of wrapper objects of type T. It offers a count, a
 * cached wrapped parent, zero-based indexing, forward enumeration and reverse iteration. Items and
 * the parent are wrapped by ItemWrapperFactory with the shared Application. Invalid casts during
 * enumeration surface as COMException.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public abstract class BaseObjectEnumerable<T> : BaseObject, IBaseObjectEnumerable<T>
        where T : class
    {
        private object _parent;

        protected BaseObjectEnumerable(object comObject, IApplication application) : base(comObject, application)
        {
        }

        ~BaseObjectEnumerable()
        {
            Dispose();
        }

        public int Count => ComObject.Count;

        /// <summary>
        /// The parent is wrapped once and cached in _parent. The result is null while no parent has
        /// been cached and the COM parent is null.
        /// </summary>
        public object Parent =>
            _parent == null && ComObject.Parent == null
                ? null
                : _parent ?? (_parent = ItemWrapperFactory.GetItemWrapper(ComObject.Parent, Application));

        public IFolder ParentFolder => Parent as IFolder;

        /// <summary>
        /// COM collections here are one-based, so index 0 reads Item(1). The result is null when
        /// the wrapper is not a T.
        /// </summary>
        public T this[int index] => ItemWrapperFactory.GetItemWrapper(ComObject.Item(index + 1), Application) as T;

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            try
            {
                return ItemWrapperFactory.GetEnumeratorWrapper<object>(ComObject, Application);
            }
            catch (System.InvalidCastException e)
            {
                throw new COMException(e.Message, e);
            }
        }

        System.Collections.Generic.IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
        {
            try
            {
                return ItemWrapperFactory.GetEnumeratorWrapper<T>(ComObject, Application);
            }
            catch (System.InvalidCastException e)
            {
                throw new COMException(e.Message, e);
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // This only drops the cached parent reference; the parent wrapper itself is not
            // disposed here.
            _parent = null;
            base.Dispose();
        }


        public IEnumerable<T> Reverse()
        {
            // Count is read once. Each item is then fetched and wrapped again through the indexer,
            // for example Count 3 yields indexes 2, 1 and 0.
            for (int i = Count - 1; i >= 0; i--)
            {
                yield return this[i];
            }
        }
    }
}
