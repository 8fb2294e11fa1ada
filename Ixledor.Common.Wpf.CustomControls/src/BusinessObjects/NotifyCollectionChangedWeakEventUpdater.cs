/*
 * Forwards CollectionChanged from whichever collection is currently attached, subscribed through a
 * weak event listener, to its own CollectionChanged event. When built with a dispatcher and a
 * positive interval, each change also restarts a timer, and TimedCollectionChanged is raised on
 * the dispatcher thread only once changes stop for that interval.
 * UpdateNotifyCollectionChangedEvent moves the subscription from an old collection to a new one.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Threading;

namespace Ixledor.Common.Wpf.CustomControls.BusinessObjects
{
    public class NotifyCollectionChangedWeakEventUpdater
    {
        #region [   FIELDS   ]

        /// <summary>
        /// Registered through CollectionChangedEventManager, a weak event manager, so the
        /// subscription does not keep this updater alive.
        /// </summary>
        readonly CollectionChangedWeakEventListener _collectionChangedWeakEventListener;

        readonly System.Windows.Threading.Dispatcher _dispatcher;
        /// <summary>
        /// Null unless a positive interval was given; IsTimed records whether it exists.
        /// </summary>
        readonly System.Timers.Timer _timer;

        #endregion [   FIELDS   ]

        #region [   EVENTS   ]


        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public event System.EventHandler TimedCollectionChanged;      

        #endregion [   EVENTS   ]

        #region [   CONSTRUCTORS   ]

        public NotifyCollectionChangedWeakEventUpdater()
        {
            this._collectionChangedWeakEventListener = new CollectionChangedWeakEventListener(OnCollectionChanged);
        }

        /// <summary>
        /// timedInterval is in milliseconds; zero or a negative value creates no timer and leaves
        /// IsTimed false.
        /// </summary>
        public NotifyCollectionChangedWeakEventUpdater(System.Windows.Threading.Dispatcher dispatcher, double timedInterval = 0.0)
            : this()
        {
            this._dispatcher = dispatcher;

            if (timedInterval > 0.0)
            {
                this._timer = new System.Timers.Timer(timedInterval);
                this._timer.Elapsed += OnTimerElapsed;
                this.IsTimed = true;
            }
        }

        #endregion [   CONSTRUCTORS   ]

        #region [   PROPERTIES   ]

        public bool IsTimed { get; }

        #endregion [   PROPERTIES   ]

        #region [   METHODS   ]

        /// <summary>
        /// The immediate event is raised first, then the quiet-period timer restarts.
        /// </summary>
        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.OnCollectionChangedInvoke(sender, e);

            this.ResetNotifyCollectionChangedTimer();
        }

        void OnCollectionChangedInvoke(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.CollectionChanged?.Invoke(sender, e);
        }

        void OnTimedCollectionChanged()
        {
            this.TimedCollectionChanged?.Invoke(this, System.EventArgs.Empty);
        }

        void OnTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopping here gives one timed event per burst; Elapsed runs on a pool thread, so
            // Invoke runs the event synchronously on the dispatcher thread.
            this._timer.Stop();
            this._dispatcher.Invoke(OnTimedCollectionChanged);
        }

        /// <summary>
        /// With a 300 ms interval and changes at 0, 100 and 200 ms, each call restarts the
        /// countdown, so the timed event fires once at about 500 ms.
        /// </summary>
        public void ResetNotifyCollectionChangedTimer()
        {
            // Without this guard, _timer would be null for an untimed updater.
            if (!this.IsTimed)
            {
                return;
            }

            this._timer.Stop();
            this._timer.Start();
        }

        public void UpdateNotifyCollectionChangedEvent(DependencyPropertyChangedEventArgs e)
        {
            UpdateNotifyCollectionChangedEvent(e.OldValue, e.NewValue);
        }

        public void UpdateNotifyCollectionChangedEvent(object oldValue, object newValue)
        {
            // The as casts turn values that are not INotifyCollectionChanged into null, and those
            // are then skipped.
            UpdateNotifyCollectionChangedEvent(oldValue as INotifyCollectionChanged, newValue as INotifyCollectionChanged);
        }

        public void UpdateNotifyCollectionChangedEvent(INotifyCollectionChanged oldValue, INotifyCollectionChanged newValue)
        {
            // The old source is detached before the new one is attached; a null on either side is
            // ignored.
            if (oldValue != null)
            {
                this._collectionChangedWeakEventListener.RemoveListener(oldValue);
            }

            if (newValue != null)
            {
                this._collectionChangedWeakEventListener.AddListener(newValue);
            }
        }

        /// <summary>
        /// Only attaches; any collection attached earlier stays subscribed and keeps forwarding.
        /// </summary>
        public void UpdateNotifyCollectionChangedEvent(INotifyCollectionChanged newValue)
        {
            
            if (newValue != null)
            {
                this._collectionChangedWeakEventListener.AddListener(newValue);
            }
        }

        #endregion [   METHODS   ]
    }
}
