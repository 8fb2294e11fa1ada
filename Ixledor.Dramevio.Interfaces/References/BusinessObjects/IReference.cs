using System;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.References.BusinessObjects
{
    public interface IReference : ICommonBusinessObject
    {
        int PersonId { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        DateTime? ReceivedDate { get; set; }
    }
}
