using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessLogic;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessLogic
{
    /// <summary>
    /// Gives access to task items by entry id and extracts their attachments.
    /// </summary>
    public class OutlookTaskManager : BaseOutlookInteropManager, IOutlookTaskManager
    {
        public OutlookTaskManager(IOutlookInteropManager manager) : base(manager)
        {
        }

        public override string GetAttachmentFilePath(string entryId, string fileName, string folder)
        {
            var oTask = GetTaskItemFromId(entryId);

            // Returns null when no task has this entry id.
            return oTask != null
                ? ExtractAttachment(oTask.Attachments, fileName, folder)
                : null;
        }

        public ITaskItem GetTaskItemFromId(string entryId)
        {
            return OutlookApplication.Session.GetTaskItemFromId(entryId);
        }
    }
}
