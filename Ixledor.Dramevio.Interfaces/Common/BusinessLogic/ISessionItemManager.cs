using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface ISessionItemManager
    {
            void OverrideSessionState(SessionState sessionState);
        DateTime LocalDateTime { get; set; }
        void TerminateSession();
        SessionState State { get; }
        Guid? SessionGuid { get; }
        ISessionItem SessionData { get; }
        IUserProxy UserProxy { get; set; }
}
}
