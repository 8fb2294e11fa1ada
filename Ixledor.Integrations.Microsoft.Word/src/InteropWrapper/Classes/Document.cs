using System;
using System.Runtime.InteropServices;
using Ixledor.Integrations.Microsoft.Word.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Word.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Word.InteropWrapper.Classes
{
    /// <summary>
    /// Wrapper for a Word document
    /// </summary>
    public class Document : BaseObject, IDocument
    {
        /// <summary>
        /// The document events interface Guid
        /// </summary>
        public static readonly Guid EventInterfaceGuid = new Guid("{000209F6-0000-0000-C000-000000000046}");

        /// <summary>
        /// Delegate
        /// </summary>
        private delegate void InternalClosedEventHandler();

        /// <summary>
        /// Internal Clossed Event Handler
        /// </summary>
        private readonly InternalClosedEventHandler _internalClosedEventHandler;

        private bool _closedSinkAttached;

        /// <summary>
        /// Raised when the document is closed.
        /// </summary>
        internal event EventHandler InternalClosed;

        /// <summary>
        /// Event Closed
        /// </summary>
        public event EventHandler Closed
        {

            // Subscribing adds only the managed handler after the first time; the COM connection
            // stays as it is.
            add
            {
                //initially add our wrapped caller to the InternalClosed event
                if (!_closedSinkAttached)
                {
                    // The COM sink is attached only when the first handler subscribes, so it is
                    // combined once per wrapper; dispid 6 on the document events interface is the
                    // close notification.
                    ComEventsHelper.Combine(ComObject, EventInterfaceGuid, 6, _internalClosedEventHandler);
                    _closedSinkAttached = true;
                }
                InternalClosed += value;
            }
            remove
            {
                // Removing the last handler leaves the COM sink attached; OnClosed then finds no
                // subscribers and does nothing.
                InternalClosed -= value;
            }

        }


        /// <summary>
        /// OnClosed
        /// </summary>
        protected virtual void OnClosed()
        {
            //call our internal close event
            InternalClosed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="comObject">com object to wrap</param>
        internal Document(object comObject) : base(comObject)
        {
            // The delegate is held in a field so the instance passed to ComEventsHelper.Combine
            // stays the same one and is not collected.
            _internalClosedEventHandler = OnClosed;
        }

        private MailMerge _mailMerge;

        /// <summary>
        /// Gets the mail merge attributes and methods
        /// </summary>
        public IMailMerge MailMerge => _mailMerge ?? (_mailMerge = new MailMerge(ComObject.MailMerge));


        /// <summary>
        /// Gets the type of the document.
        /// </summary>
        /// <value>
        /// The type of the document.
        /// </value>
        public WdDocumentType Type => (WdDocumentType) ComObject.Type;

        /// <summary>
        /// Closes a Document object.
        /// </summary>
        public void Close(WdSaveOptions? saveChanges = null)
        {
            // A null save option is passed as null so Word applies its own default for unsaved
            // changes.
            object so = saveChanges.HasValue ? (int)saveChanges.Value : null;
            object oc = null;
            object or = null;
            // ReSharper disable once RedundantAssignment
            ComObject.Close(ref so, ref oc, ref or);
        }

        /// <summary>
        /// Saves the document
        /// </summary>
        public void Save()
        {
            ComObject.Save();
        }

        /// <summary>
        /// Save the document with specified name
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileFormat"></param>
        public void SaveAs(string fileName, WdSaveFormat? fileFormat = null)
        {
            object fn = fileName;
            object sf = fileFormat.HasValue ? (int)fileFormat.Value : null;
            // Arguments go by ref because the late-bound call passes optional COM parameters by
            // reference; a null format lets Word choose the format.
            ComObject.SaveAs(ref fn, ref sf);
        }
    }
}
