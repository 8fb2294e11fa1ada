using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface ICommunicationLinkManager : IBaseBusinessObjectManager<ICommunicationLink>
    {
            bool UpdateLinkData(int communicationLinkId, bool isDefault, string extension, bool isDefaultSms);
        ICollection<ICommunicationLink> SelectByContent(CommunicationMethodRecordType communicationRecordType, bool canReceiveSms, IEnumerable<string> contentItemList, IEnumerable<DramevioTableId> tableIdList = null, IEnumerable<int> excludedCommunicationIdList = null);
        IList<IWorkspace<ICommunicationLink>> WorkSpaces { get; }
}
}
