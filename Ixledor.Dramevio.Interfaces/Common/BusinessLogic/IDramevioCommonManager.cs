using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IDramevioCommonManager
    {
            ICollection<int> CheckRecordsAreInAccessGroup(DramevioTableId tableId, IEnumerable<int> idList);
        string LoadSearchRecordCounts();
        ICollection<IEmailLookupData> SelectEmailLookupData(IEnumerable<string> emailAddresses, IEnumerable<string> excludedDomains, bool includeDomainLookup);
        ICollection<IMarketingData> MarketingCleansedDataSelect(IEnumerable<int> applicantRecordIdList, IEnumerable<int> contactRecordIdList, IEnumerable<int> companyRecordIdList, CommunicationMethodRecordType communicationRecordType);
        ICollection<IRecordDeleteRequestCountByTableIdDto> GetRecordDeleteRequestCounts();
}
}
