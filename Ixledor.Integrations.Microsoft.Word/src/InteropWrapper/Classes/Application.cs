/*
 * Wraps a COM Word application object, exposing its version, visibility, documents collection and
 * two COM events. The public event accessors attach one internal delegate to the COM event sink
 * when the first subscriber arrives, and detach it when the last one leaves. COM therefore holds
 * at most one connection per event. Quit, Dispose and the finalizer share one shutdown path: it
 * detaches the sinks, asks Word to quit and marks the wrapper disposed. The Exited callback also
 * marks the wrapper disposed, so any later Quit call returns at once.
 */
using System;
using System.Runtime.InteropServices;
using Ixledor.Integrations.Microsoft.Word.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Word.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Word.InteropWrapper.Classes
{
    public class Application : BaseObject, IApplication, IDisposable
    {
        public static readonly Guid EventInterfaceGuid = new Guid("{000209FE-0000-0000-C000-000000000046}");
        private const string ProgId = "Word.Application";

        /// <summary>
        /// Kept in fields so that the same delegate instance passed to Combine can later be handed
        /// to Remove.
        /// </summary>
        private readonly InternalDocumentChangedEventHandler _internalDocumentChangedEventHandler;
        private readonly InternalExitedEventHandler _internalExitedEventHandler;
        private IDocuments _documents;

        internal event EventHandler InternalDocumentChanged;
        internal event EventHandler InternalExited;
        public event EventHandler DocumentChanged
        {
            add
            {
                if (InternalDocumentChanged == null)
                {
                    // Only the first subscriber connects dispatch id 3 on the event interface;
                    // later subscribers just join the managed delegate list.
                    ComEventsHelper.Combine(this.ComObject, EventInterfaceGuid, 3, _internalDocumentChangedEventHandler);
                }

                InternalDocumentChanged += value;
            }
            remove
            {
                // Recorded before removal so the COM sink is detached only when the list goes from
                // some handlers to none, not when removing from an already empty list.
                var hadDocumentChangedHandlers = InternalDocumentChanged != null;
                InternalDocumentChanged -= value;
                if (hadDocumentChangedHandlers && InternalDocumentChanged == null)
                {
                    ComEventsHelper.Remove(this.ComObject, EventInterfaceGuid, 3, _internalDocumentChangedEventHandler);
                }
            }
        }

        public event EventHandler Exited
        {
            add
            {
                if (InternalExited == null)
                {
                    // Same first-subscriber rule as DocumentChanged, using dispatch id 2.
                    ComEventsHelper.Combine(this.ComObject, EventInterfaceGuid, 2, _internalExitedEventHandler);
                }

                InternalExited += value;
            }
            remove
            {
                var hadExitedHandlers = InternalExited != null;
                InternalExited -= value;
                if (hadExitedHandlers && InternalExited == null)
                {
                    ComEventsHelper.Remove(this.ComObject, EventInterfaceGuid, 2, _internalExitedEventHandler);
                }
            }
        }

        protected virtual void OnDocumentChanged()
        {
            InternalDocumentChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnExited()
        {
            InternalExited?.Invoke(this, EventArgs.Empty);
            // Word has already exited at this point, so cached state is dropped and the wrapper is
            // marked disposed without calling Quit.
            _documents = null;
            IsDisposed = true;
            GC.SuppressFinalize(this);
        }


        internal Application(object comObjectApplication)
            : base(comObjectApplication)
        {
            _internalDocumentChangedEventHandler = OnDocumentChanged;
            _internalExitedEventHandler = OnExited;
        }

        ~Application()
        {
            Dispose();
        }

        public void Dispose()
        {
            Quit();
        }

        /// <summary>
        ///     Check is application installed on this computer.
        /// </summary>
        /// <value>
        ///     <c>true</c> if word application is installed this computer; <c>false</c>, otherwise.
        /// </value>
        public static bool IsInstalled => Type.GetTypeFromProgID(ProgId) != null;

        /// <summary>
        /// Created on first access and cached; Quit and the exit callback clear the cache, so the
        /// next access wraps a fresh collection.
        /// </summary>
        public IDocuments Documents => _documents ?? (_documents = new Documents(ComObject.Documents));

        public string Version => ComObject.Version;

        public bool Visible
        {
            get => ComObject.Visible;
            set => ComObject.Visible = value;
        }

        /// <summary>
        ///     Create new instance.
        /// </summary>
        public static Application Create()
        {
            var comObject = Activator.CreateInstance(Type.GetTypeFromProgID(ProgId));
            // Returns null when activation yields no object instead of wrapping null.
            return comObject == null ? null : new Application(comObject);
        }

        public override bool Equals(object obj)
        {
            var application = obj as Application;
            // Two wrappers are equal when their underlying COM objects compare equal, which
            // matches GetHashCode below.
            return (application != null) && (ComObject.Equals(application.ComObject));
        }

        public override int GetHashCode()
        {
            return ComObject.GetHashCode();
        }

        public void Quit(WdSaveOptions? saveChanges = null)
        {
            if (IsDisposed)
                return;

            // Sinks are detached before quitting, so Word's exit is not routed back through
            // OnExited on this wrapper.
            if (InternalDocumentChanged != null)
            {
                ComEventsHelper.Remove(this.ComObject, EventInterfaceGuid, 3, _internalDocumentChangedEventHandler);
            }

            if (InternalExited != null)
                ComEventsHelper.Remove(this.ComObject, EventInterfaceGuid, 2, _internalExitedEventHandler);

            // With no value, null is passed; otherwise the enum is passed as its integer value.
            // The other two arguments are always null.
            object voidSaveChanges = saveChanges.HasValue ? (int)saveChanges.Value : null;
            object original = null;
            object routeDocument = null;

            ComObject.Quit(ref voidSaveChanges, ref original, ref routeDocument);
            _documents = null;
            IsDisposed = true;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Parameterless delegate types for the handlers handed to ComEventsHelper.
        /// </summary>
        delegate void InternalExitedEventHandler();

        delegate void InternalDocumentChangedEventHandler();
    }
}
