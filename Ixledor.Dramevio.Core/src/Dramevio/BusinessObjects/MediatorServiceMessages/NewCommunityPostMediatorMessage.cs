/*
 * Mediator message carrying the table/record links for a new community post; the list stays null
 * until assigned.
 */
using System.Collections.Generic;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class NewCommunityPostMediatorMessage : BaseMediatorMessage
    {
        public IList<ITableRecordId> LinkRecords { get; set; }
    }
}
