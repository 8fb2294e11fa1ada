using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IPersonSubmissionCacheLog
    {
        List<IReminder> Reminders { get; set; }
        List<IRecordLink> Recipients { get; set; }
        List<IRecordLink> Interviewers { get; set; }
    }
}
