/*
 * Mediator message carrying a new string value for the filter identified by a GUID.
 */
using System;
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class FilterUpdateMediatorMessage : BaseMediatorMessage
    {
        public Guid FilterGuid { get; set; }
        public string FilterValue { get; set; }
    }
}
