using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICvMarketingEventDto : ICommonDataTransferObject
    {
        string Name { get; set; }
        /// <summary>
        /// Nullable because an event need not be linked to a lead.
        /// </summary>
        int? LeadId { get; set; }
    }
}
