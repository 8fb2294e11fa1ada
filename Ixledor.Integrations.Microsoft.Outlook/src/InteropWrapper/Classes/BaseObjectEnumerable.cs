/*
 * Wraps an Outlook COM collection as an enumerable whose items are typed as object, with
 * non-generic enumeration handed to the item wrapper factory.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using System.Collections;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    /// <summary>
    /// Abstract class representing a generic Outlook enumerable item wrapper
    /// </summary>
    public abstract class BaseObjectEnumerable : BaseObjectEnumerable<object>, IBaseObjectEnumerable
    {
        #region Constructors

        protected BaseObjectEnumerable(object comObject, IApplication application)
            : base(comObject, application)
        {
        }
        #endregion
        /// <summary>
        /// Callers enumerating through the non-generic IEnumerable get the factory's enumerator,
        /// built from the wrapped COM object and this wrapper's application.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ItemWrapperFactory.GetEnumeratorWrapper(ComObject, Application);
        }
    }
}
