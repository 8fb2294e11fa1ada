using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJobAlertOptions : ICommonBusinessObject
    {
            int PersonId { get; set; }
        bool IsSentBySms { get; set; }
        bool IsSentByEmail { get; set; }
        IntervalType JobAlertInterval { get; set; }
}
}
