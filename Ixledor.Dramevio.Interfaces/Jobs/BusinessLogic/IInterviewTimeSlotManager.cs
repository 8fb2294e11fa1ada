using System.Collections.Generic;
using System;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic
{
    public interface IInterviewTimeSlotManager : IBaseBusinessObjectManager<IInterviewTimeSlot>
    {
        ICollection<IInterviewTimeSlot> Select(int jobId, DateTime? fromDateTime);
    }
}
