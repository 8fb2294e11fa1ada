using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface ICvMarketingEvent : ICommonBusinessObject
    {
        string Name { get; set; }
        int? LeadId { get; set; }
    }
}
