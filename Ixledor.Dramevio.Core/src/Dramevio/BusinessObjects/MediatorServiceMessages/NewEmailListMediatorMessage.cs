/*
 * Wraps one or more NewEmailData items in a mediator message, together with a flag for whether
 * Outlook is available. CvMarketingEventId returns the id of the first item whose id is positive.
 */
using System.Collections.Generic;

using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Lib.Documents;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class NewEmailListMediatorMessage : BaseMediatorMessage
    {
        /// <summary>
        /// Chains to the parameterless constructor, then replaces the list with one holding only
        /// the given item.
        /// </summary>
        public NewEmailListMediatorMessage(NewEmailData item) :
            this()
        {
            Items = new List<NewEmailData>{item};
        }

        public NewEmailListMediatorMessage()
        {
            Items = new List<NewEmailData>();
        }

        public bool IsOutlookAvailable { get; set; }

        public IList<NewEmailData> Items { get; }

        /// <summary>
        /// Scans the items in order and returns the first positive id. A null id compares as false,
        /// so an item with null or 0 is skipped, and the result is null if no item qualifies.
        /// </summary>
        public int? CvMarketingEventId
        {
            get
            {
                if (Items == null)
                {
                    return null;
                }
                foreach (var item in Items)
                {
                    if (item.CvMarketingEventId > 0)
                    {
                        return item.CvMarketingEventId;
                    }
                }
                return null;
            }
        }
    }
}
