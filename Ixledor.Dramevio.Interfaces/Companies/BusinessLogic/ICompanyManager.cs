using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessLogic
{
    public interface ICompanyManager : IBaseBusinessObjectManager<ICompany>
    {
        ICollection<ICompany> SelectBasic(IEnumerable<int> idList, int? companyContactId);
        void ClearWorkspaces();
        int SuperInsert(ICompany company, IEnumerable<int> recordGroupIdList, IEnumerable<int> jobFunctionIdList, IEnumerable<IKeywordRecordLink> keywordRecordLinkXmlData, IEnumerable<IUserFieldValue> customFieldXmlData, IEnumerable<IAddress> addressXmlData, IEnumerable<ICommunication> communicationXmlData, IEnumerable<IRecordSource> recordSourceXmlData, IEnumerable<IRecordOwner> recordOwnerXmlData, IEnumerable<ISingleInsertDocumentObject> documentXmlData, IEnumerable<IMarketingPreference> marketingPreferencesXmlData);
        void SetLastCommittedItem(ICompany item);
        int SelectPossibleDuplicateCount(string name, string knownAs, string telephone, string webAddress, string emailAddress);
        ICollection<ICompany> SelectPossibleDuplicate(string name, string knownAs, string telephone, string webAddress, string emailAddress);
    }
}
