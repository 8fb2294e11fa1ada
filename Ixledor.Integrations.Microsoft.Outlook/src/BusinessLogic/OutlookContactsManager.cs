/*
 * Resolves Outlook contact items by entry id through the session of the application held by the
 * base manager. That lookup also serves the attachment override, which hands the contact's
 * attachments to the base class's ExtractAttachment.
 */
using System.Diagnostics.CodeAnalysis;
using Ixledor.Integrations.Microsoft.Outlook.BusinessObjects;
using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessLogic;
using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessLogic
{
    public class OutlookContactsManager : BaseOutlookInteropManager, IOutlookContactsManager
    {
        #region Constructors

        public OutlookContactsManager(IOutlookInteropManager manager) : base(manager)
        {
        }

        #endregion Constructors

        #region Methods

        #region Public Overrides

        [SuppressMessage("ReSharper", "AssignNullToNotNullAttribute")]
        public override string GetAttachmentFilePath(string entryId, string fileName, string folder)
        {
            // Yields null when no contact matches the entry id; otherwise the path comes from
            // ExtractAttachment with the given file name and folder.
            var oContact = GetContactItemFromId(entryId);

            return oContact != null
                ? ExtractAttachment(oContact.Attachments, fileName, folder)
                : null;
        }

        #endregion Public Overrides

        #region Public Functions

        public IContactItem GetContactItemFromId(string entryId)
        {
            return OutlookApplication.Session.GetContactItemFromId(entryId);
        }

        #endregion Public Functions

        #endregion Methods
    }
}
