using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Communications;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface ICommunicationMethodManager : IBaseBusinessObjectManager<ICommunicationMethod>
    {
            int? GetFirstItemIdBySystemType(CommunicationMethodRecordType recordType, CommunicationMethodSystemType systemType);
        bool ItemCanReceiveSms(int communicationMethodId);
}
}
