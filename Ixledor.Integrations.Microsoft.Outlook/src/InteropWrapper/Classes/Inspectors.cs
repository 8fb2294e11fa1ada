using System;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Args;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    /// <summary>
    ///     Represent a collection of <see cref="IInspectors" />.
    /// </summary>
    public class Inspectors : BaseObjectEnumerable<IInspector>, IInspectors
    {
        private const int ComClosedEventDispId = 0xF001;

        private readonly ComNewInspectorEventHandler _comNewInspectorEventHandler;

        private static readonly Guid EventInterfaceGuid = new Guid("00063079-0000-0000-C000-000000000046");

        private delegate void ComNewInspectorEventHandler(object item);

        /// <summary>
        ///     Initializes a new instance of the <see cref="Inspectors" /> class.
        /// </summary>
        /// <param name="comObject">The com object.</param>
        /// <param name="application">The application.</param>
        internal Inspectors(object comObject, IApplication application)
            : base(comObject, application)
        {
            // One delegate instance is kept so AddHandler and RemoveHandler get the same object.
            _comNewInspectorEventHandler = OnNewInspector;
        }

        /// <summary>
        ///     Occurs when [new inspector].
        /// </summary>
        public event EventHandler<NewInspectorEventArgs> NewInspector
        {
            add
            {
                // AddHandler runs on every subscription and receives the subscriber list from
                // before this one joins, which is null the first time.
                AddHandler(EventInterfaceGuid, InternalNewInspector, _comNewInspectorEventHandler, ComClosedEventDispId);
                InternalNewInspector += value;
            }
            remove
            {
                InternalNewInspector -= value;
                // The COM handler is removed only once the last subscriber has left.
                if (InternalNewInspector == null)
                    RemoveHandler(EventInterfaceGuid, InternalNewInspector, _comNewInspectorEventHandler, ComClosedEventDispId);
            }
        }

        private event EventHandler<NewInspectorEventArgs> InternalNewInspector;

        private void OnNewInspector(object item)
        {
            // The local copy stops an unsubscribe on another thread from nulling the event between
            // the check and the call.
            var handler = InternalNewInspector;
            handler?.Invoke(this, new NewInspectorEventArgs(new Inspector(item, Application)));
        }

        /// <summary>
        ///     Creates a new Outlook Inspector window that can then be displayed to the user.
        /// </summary>
        /// <param name="item">[Required] Object containing a reference to an item to be displayed in the new Inspector window.</param>
        /// <returns></returns>
        public IInspector Add(IBaseObject item)
        {
            // The item must derive from BaseObject, or this cast throws InvalidCastException.
            dynamic comItem = ((BaseObject)item).ComObject;
            // This is a late-bound call on the COM collection, so errors surface only at run time.
            dynamic comInspector = ComObject.Add(comItem);

            // If no COM Object was returned the inspector does not exist.
            if (comInspector == null) return null;
            return new Inspector(comInspector, Application);
        }
    }
}
