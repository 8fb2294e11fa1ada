/*
 * Mediator message carrying only an integer UniqueId, given in the constructor and settable
 * afterwards.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

namespace Ixledor.Dramevio.Mediator
{
    public class NewRecordClosedMessage : BaseMediatorMessage
    {
        public NewRecordClosedMessage(int uniqueId)
        {
            UniqueId = uniqueId;
        }

        public int UniqueId { get; set; }
    }
}
