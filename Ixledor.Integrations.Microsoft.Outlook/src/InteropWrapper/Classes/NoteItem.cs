/*
 * Wraps an Outlook note COM object. Body and Categories pass reads and writes straight through to
 * it, and its inspector is wrapped only when first asked for.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    /// <summary>
    /// Represents an Outlook Note
    /// </summary>
    public class NoteItem : BaseObjectEntryItem, INoteItem
    {
        private IInspector _getInspector;

        internal NoteItem(object comObject, IApplication application) : base(comObject, application)
        {
        }

        public string Body
        {
            get { return ComObject.Body; }
            set { ComObject.Body = value; }
        }

        public string Categories
        {
            get { return ComObject.Categories; }
            set { ComObject.Categories = value; }
        }

        /// <summary>
        /// The first read wraps ComObject.GetInspector and stores it in _getInspector. Later reads
        /// return that same wrapper without asking the COM object again.
        /// </summary>
        public IInspector GetInspector => _getInspector ?? (_getInspector = new Inspector(ComObject.GetInspector, Application));
    }
}
