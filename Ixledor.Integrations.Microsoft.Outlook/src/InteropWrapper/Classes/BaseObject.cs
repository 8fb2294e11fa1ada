/*
 * Wraps a late-bound Outlook COM object for the wrapper classes that derive from it, holding the
 * raw object, its type name, the owning application wrapper and, for the application itself, its
 * MAPI namespace. Derived classes subscribe to COM events through AddHandler, which records each
 * ComWrapEvent in a map keyed by the COM-side delegate and attaches it through ComEventsHelper.
 * RemoveHandler and RemoveAllHandlers detach those events again. Refresh nulls the mutable cached
 * reference fields by reflection so they are rebuilt later. Dispose detaches all handlers before
 * releasing the COM object, while ReleaseComObject releases it without touching handlers; both
 * mark the wrapper disposed and suppress finalization.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Ixledor.Common.Lib.Extensions;
    using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
    using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
    using global::Microsoft.VisualBasic;

    /// <summary>
    /// BaseObject
    /// </summary>
    public abstract class BaseObject : IBaseObject
    {
        #region Public Constants

        /// <summary>
        /// ComExceptionHResultOperationUnavailable
        /// </summary>
        public const uint ComExceptionHResultOperationUnavailable = 0x800401E3;

        /// <summary>
        /// ComExceptionHResultApplicationBusy
        /// </summary>
        public const uint ComExceptionHResultApplicationBusy = 0x8001010A;

        /// <summary>
        /// ComExceptionHResultModalDialogOpen
        /// </summary>
        public const uint ComExceptionHResultModalDialogOpen = 0x80004005;

        /// <summary>
        /// ComExceptionHResultOperationFailed
        /// </summary>
        public const uint ComExceptionHResultOperationFailed = 0x8004010A;

        /// <summary>
        /// ComExceptionHResultPropertyCannotBeFound
        /// </summary>
        public const uint ComExceptionHResultPropertyCannotBeFound = 0x8004010F;

        /// <summary>
        /// ComExceptionHResultRpcServerIsUnavailable
        /// </summary>
        public const uint ComExceptionHResultRpcServerIsUnavailable = 0x80020009;
        #endregion

        #region Readonly & Static Fields

        /// <summary>
        /// Holds the same reference as ComObject, but statically typed for null checks and
        /// Marshal.ReleaseComObject; ComObject is the dynamic view used for late-bound member
        /// access.
        /// </summary>
        private readonly object _comObject;
        private readonly IApplication _application;
        private readonly INameSpace _session;
        /// <summary>
        /// Maps each COM-side handler delegate to its subscription record; it is created on the
        /// first registration and set back to null by RemoveAllHandlers. Clear(Type) skips fields
        /// of this type, so Refresh keeps it.
        /// </summary>
        private IDictionary<Delegate, ComWrapEvent> _comWrapEvents;

        #endregion
        #region Fields

        /// <summary>
        /// ComObject
        /// </summary>
        internal readonly dynamic ComObject;

        /// <summary>
        /// ComObjectTypeName
        /// </summary>
        internal readonly string ComObjectTypeName;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseObject" /> class.
        /// </summary>
        protected BaseObject(object comObject, IApplication application)
        {
            // A null COM object is rejected before anything else; the type name is then read from
            // the live object through Visual Basic's Information.TypeName.
            _comObject = comObject ?? throw new ArgumentNullException("comObject");
            ComObject = comObject;
            ComObjectTypeName = Information.TypeName(comObject);

            // The application wrapper is its own application: it assigns itself before calling
            // GetNamespace on that same instance, and caches the MAPI namespace. Every other
            // wrapper must be given a non-null application.
            if (this is IApplication)
            {
                this._application = (IApplication)this;
                this._session = this._application.GetNamespace("MAPI");
            }
            else
            {
                this._application = application;
            }

            if (this._application == null)
            {
                throw new ArgumentNullException("application");
            }
        }

        /// <summary>
        /// Финализатор.
        /// </summary>
        ~BaseObject()
        {
            // This runs only when neither Dispose nor ReleaseComObject has completed, since both
            // suppress finalization.
            this.Dispose();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the Application
        /// </summary>
        public IApplication Application
        {
            get { return this._application; }
        }

        /// <summary>
        /// Gets the Class
        /// </summary>
        public OlObjectClass Class
        {
            // Reads the COM object's Class property by late binding and casts it to the enum.
            get { return (OlObjectClass)this.ComObject.Class; }
        }

        /// <summary>
        /// Gets a value indicating whether IsDisposed
        /// </summary>
        public bool IsDisposed { get; protected set; }

        /// <summary>
        /// Gets the Object Session.
        /// </summary>
        public INameSpace Session
        {
            // Only the application wrapper holds its own namespace; every other wrapper returns
            // the application's Session.
            get { return _session ?? _application.Session; }
        }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// AddHandler
        /// </summary>
        protected void AddHandler(Guid eventInterfaceGuid, Delegate wrapHandler, Delegate comHandler, int dispId)
        {
            AddHandler(wrapHandler, new ComWrapEvent(eventInterfaceGuid, comHandler, dispId));
        }

        internal void AddHandler(Delegate wrapHandler, ComWrapEvent comWrapEvent)
        {
            // Subscription happens only when wrapHandler is null; for any non-null wrapHandler the
            // call does nothing. Registering the same COM handler a second time overwrites the map
            // entry and calls Combine again.
            if (wrapHandler == null)
            {
                if (_comWrapEvents == null)
                {
                    _comWrapEvents = new Dictionary<Delegate, ComWrapEvent>();
                }

                _comWrapEvents[comWrapEvent.ComHandler] = comWrapEvent;
                ComEventsHelper.Combine(ComObject, comWrapEvent.EventInterfaceGuid, comWrapEvent.DispId, comWrapEvent.ComHandler);
            }
        }

        /// <summary>
        /// Clear
        /// </summary>
        protected void Clear()
        {
            // Parent types are cleared before the concrete type, because GetFields on a derived
            // type does not return private fields declared in its base types.
            var orgType = GetType();
            var parentTypes = orgType.GetParentTypes();

            foreach (var parentType in parentTypes)
            {
                Clear(parentType);
            }

            Clear(orgType);
        }

        private void Clear(Type type)
        {
            // Only mutable reference-type instance fields are nulled; readonly fields such as the
            // wrapped object, application and session stay, value-type fields keep their
            // values, and event subscribers and the handler map stay, so cached wrappers are
            // dropped and rebuilt on next access.
            var fields = type.GetFields(System.Reflection.BindingFlags.SetField | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy).Where(i => !i.IsInitOnly && !i.FieldType.IsValueType && !typeof(Delegate).IsAssignableFrom(i.FieldType) && i.FieldType != typeof(IDictionary<Delegate, ComWrapEvent>)).ToList();
            foreach (var field in fields)
            {
                field.SetValue(this, null);
            }
        }

        /// <summary>
        /// RemoveAllHandlers
        /// </summary>
        protected void RemoveAllHandlers()
        {
            // Nothing is detached once the application wrapper is missing or disposed, and the map
            // is then left as it is.
            if (_application == null || _application.IsDisposed)
            {
                return;
            }

            if (_comWrapEvents == null)
            {
                return;
            }

            // Values are copied to a list because RemoveHandler deletes dictionary entries, and
            // enumerating the dictionary directly while removing would throw.
            var eventsToRemove = _comWrapEvents.Values.ToList();
            // A COMException stops the loop at the failing handler, so the remaining ones are not
            // detached through ComEventsHelper. The map is still emptied and dropped below.
            try
            {
                foreach (var comWrapEvent in eventsToRemove)
                {
                    RemoveHandler(comWrapEvent);
                }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
            }

            _comWrapEvents.Clear();
            _comWrapEvents = null;
        }

        /// <summary>
        /// RemoveHandler
        /// </summary>
        protected void RemoveHandler(Guid eventInterfaceGuid, Delegate wrapHandler, Delegate comHandler, int dispId)
        {
            // Looks up the record by its COM handler. An unknown handler or a non-null wrapHandler
            // leaves everything unchanged. eventInterfaceGuid and dispId are ignored here because
            // the stored record supplies them.
            if (wrapHandler == null && _comWrapEvents != null && _comWrapEvents.ContainsKey(comHandler))
            {
                RemoveHandler(_comWrapEvents[comHandler]);
            }
        }

        internal void RemoveHandler(ComWrapEvent comWrapEvent)
        {
            // Detaches from the COM object first and then drops the map entry; if Remove throws,
            // the entry stays.
            ComEventsHelper.Remove(ComObject, comWrapEvent.EventInterfaceGuid, comWrapEvent.DispId, comWrapEvent.ComHandler);
            _comWrapEvents.Remove(comWrapEvent.ComHandler);
        }

        /// <summary>
        /// Equals
        /// </summary>
        public override bool Equals(object obj)
        {
            var objEx = obj as BaseObject;
            // Two wrappers are equal when their wrapped COM objects compare equal, whatever the
            // wrapper type. GetHashCode uses the same object, so equal wrappers hash alike.
            return objEx != null && ComObject.Equals(objEx.ComObject);
        }

        /// <summary>
        /// GetHashCode.
        /// </summary>
        public override int GetHashCode()
        {
            return ComObject.GetHashCode();
        }

        /// <summary>
        /// Refresh
        /// </summary>
        public virtual void Refresh()
        {
            // Only cached references are dropped here; the COM object itself is not reloaded.
            Clear();
        }

        public void ReleaseComObject()
        {
            // Releases the COM reference without detaching event handlers and without the
            // application checks that Dispose makes.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(_comObject);
            IsDisposed = true;
            GC.SuppressFinalize(this);
        }

        public virtual void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            try
            {
                // If the application is missing or already disposed, nothing is detached or
                // released, but the finally block still marks this wrapper disposed.
                if (this._application == null || this._application.IsDisposed)
                {
                    return;
                }

                try
                {
                    if (this._comObject == null)
                    {
                        return;
                    }
                    // Handlers are detached before the release because removing them calls into
                    // the COM object.
                    RemoveAllHandlers();

                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this._comObject);
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }
                catch (System.Runtime.InteropServices.InvalidComObjectException)
                {
                }
            }
            finally
            {
                this.IsDisposed = true;
                GC.SuppressFinalize(this);
            }
        }
        #endregion
    }
}
