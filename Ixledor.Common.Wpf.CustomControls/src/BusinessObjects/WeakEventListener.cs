using System;
using System.Diagnostics.Tracing;
using System.Windows;

namespace Ixledor.Common.Wpf.CustomControls.BusinessObjects
{
    /// <summary>
    /// Represents a class that provides a weak event pattern implementation.
    /// </summary>
    public class WeakEventListener
    {
        #region Constructors

        /// <summary>
        /// Instantiates a <see cref="WeakEventListener"/> object.
        /// </summary>
        /// <param name="source"></param>
        public WeakEventListener(EventSource source)
        {
            // The event is looked up by the name "EventCommandExecuted" on EventSource at run time,
            // through the generic weak manager.
            WeakEventManager<EventSource, EventCommandEventArgs>.AddHandler(source, "EventCommandExecuted", OnEvent);
        }

        #endregion Constructors

        #region Destructors

        /// <summary>
        /// Only writes to the console, showing when the weak subscription allowed the instance to
        /// be collected.
        /// </summary>
        ~WeakEventListener()
        {
            Console.WriteLine("WeakEventListener finalized.");
        }

        #endregion Destructors

        #region Private methods

        private void OnEvent(object source, System.EventArgs args)
        {
            Console.WriteLine("WeakEventListener received event.");
        }

        #endregion Private methods
    }

    /// <summary>
    /// Represents a class that provides a weak event pattern implementation that uses a <see cref="System.Windows.IWeakEventListener"/>
    /// interface for event handling.
    /// </summary>
    /// <typeparam name="TEventArgs">Type of event arguments to be handled.</typeparam>
    public class WeakEventListener<TEventArgs> : IWeakEventListener where TEventArgs : System.EventArgs
    {
        #region Private fields

        /// <summary>
        /// Held strongly here. Since managers hold the listener weakly, the handler's target lives
        /// only as long as this listener.
        /// </summary>
        EventHandler<TEventArgs> _handler;

        #endregion Private fields

        #region Constructors

        /// <summary>
        /// Instantiates a <see cref="WeakEventListener&lt;TEventArgs&gt;"/> object.
        /// </summary>
        /// <param name="handler">Event callback to invoke when event is received.</param>
        public WeakEventListener(EventHandler<TEventArgs> handler)
        {
            // The handler is called without a check on every event, so null is rejected up front.
            if (handler == null)
            {
                throw new System.ArgumentNullException(nameof(handler));
            }

            this._handler = handler;
        }

        #endregion Constructors

        #region IWeakEventListener Members

        bool IWeakEventListener.ReceiveWeakEvent(Type managerType, object sender, System.EventArgs e)
        {
            // A direct cast: event args of any other type throw InvalidCastException. Register
            // only with managers whose events carry TEventArgs.
            var typeSafeEventArgs = (TEventArgs)e;

            this._handler(sender, typeSafeEventArgs);

            // Tells the manager that every delivered event was handled.
            return true;
        }

        #endregion IWeakEventListener Members
    }
}
