using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Locations.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic
{
    public interface IApplicantManager : IBaseBusinessObjectManager<IApplicant>
    {
        int SuperInsert(IPerson person, string cvParsedData, CvParserType cvParserType, IPersonWorkPreferences workPreferences, IEnumerable<int> recordGroupIdList, IEnumerable<IKeywordRecordLink> keywordRecordLinkXmlData, IEnumerable<IUserFieldValue> customFieldXmlData, IEnumerable<IAddress> addressXmlData, IEnumerable<ILocationRecordLink> locationRecordLinkXmlData, IEnumerable<IIndustryRecordLink> industryRecordLinkXmlData, IEnumerable<ICommunication> communicationXmlData, IEnumerable<ISingleInsertDocumentObject> documentXmlData, IEnumerable<IRecordSource> recordSourceXmlData, IEnumerable<IRecordOwner> recordOwnerXmlData, IEnumerable<IPlacement> placementHistoryXmlData, IEnumerable<IMarketingPreference> marketingPreferencesXmlData, IEnumerable<int> jobIdList);
    }
}
