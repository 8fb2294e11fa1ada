/*
 * A mediator message that carries compliance items before and after a change. It is tagged with a
 * message type, fixed at construction, and with a source person id. Both item lists start null and
 * are created by the Add methods on first use, so a receiver sees null for any list nothing was
 * added to.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Compliance.MediatorMessages
{
    public class ComplianceMediatorMessage : BaseMediatorMessage
    {
        public ComplianceMediatorMessage(MediatorMessageType messageType)
        {
            MessageType = messageType;
        }

        public int SourcePersonId { get; set; }
        public MediatorMessageType MessageType { get; private set; }
        public List<IComplianceItem> OriginalItems { get; set; }
        public List<IComplianceItem> NewItems { get; set; }

        /// <summary>
        /// Creates OriginalItems on the first call. A list assigned through the setter beforehand
        /// is appended to, not replaced. AddNewItem does the same for NewItems.
        /// </summary>
        public void AddOriginalItem(IComplianceItem item)
        {
            if (OriginalItems == null)
            {
                OriginalItems = new List<IComplianceItem>();
            }
            OriginalItems.Add(item);
        }

        public void AddNewItem(IComplianceItem item)
        {
            if (NewItems == null)
            {
                NewItems = new List<IComplianceItem>();
            }
            NewItems.Add(item);
        }
    }
}
