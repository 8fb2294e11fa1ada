using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessLogic
{
    public interface ICompanyContactManager : IBaseBusinessObjectManager<ICompanyContact>
    {
        void ClearWorkspaces();
        /// <summary>
        /// Super inserts the specified contact.
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <param name="recordGroupIdList">The record group identifier list.</param>
        /// <param name="jobFunctionIdList">The job function identifier list.</param>
        /// <param name="keywordRecordLinkXmlData">The keyword record link XML data.</param>
        /// <param name="customFieldXmlData">The custom field XML data.</param>
        /// <param name="addressLinkXmlData">The address link XML data.</param>
        /// <param name="communicationXmlData">The communication XML data.</param>
        /// <param name="recordSourceXmlData">The record source XML data.</param>
        /// <param name="recordOwnerXmlData">The record owner XML data.</param>
        /// <param name="documentXmlData">The document XML data.</param>
        /// <param name="marketingPreferencesXmlData">The marketing preferences XML data.</param>
        /// <returns></returns>
        int SuperInsert(ICompanyContact contact, IEnumerable<int> recordGroupIdList, IEnumerable<int> jobFunctionIdList, IEnumerable<IKeywordRecordLink> keywordRecordLinkXmlData, IEnumerable<IUserFieldValue> customFieldXmlData, IEnumerable<IAddressLink> addressLinkXmlData, IEnumerable<ICommunication> communicationXmlData, IEnumerable<IRecordSource> recordSourceXmlData, IEnumerable<IRecordOwner> recordOwnerXmlData, IEnumerable<ISingleInsertDocumentObject> documentXmlData, IEnumerable<IMarketingPreference> marketingPreferencesXmlData);
        void SetLastCommittedItem(ICompanyContact item);
    }
}
