using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic
{
    public interface IJobManager : IBaseBusinessObjectManager<IJob>
    {
        void ClearWorkspaces();
        /// <summary>
        /// Performs an insert call in one go
        /// </summary>
        /// <param name="job">New job entity</param>
        /// <param name="recordGroupIdList">Record group id</param>
        /// <param name="keywordRecordLinkXmlData">Keyword record link xml data</param>
        /// <param name="customFieldXmlData">Custom field xml data</param>
        /// <param name="addressLinkXmlData">Address link xml data</param>
        /// <param name="recordSource">Record source</param>
        /// <param name="recordOwnerXmlData">Record owner xml data</param>
        /// <param name="documentXmlData">Document xml data</param>
        /// <param name="bookingRateXmlData">Xml for booking rates</param>
        /// <param name="workShiftXmlData">Xml for work shifts</param>
        /// <param name="jobDescriptionXmlData">Xml for job descriptions</param>
        /// <param name="jobDescriptionDocumentXmlData">Xml for job description documents</param>
        /// <param name="splitFeeXmlData">Split fee data</param>
        /// <param name="rebateStageXmlData">Rebate Stage data</param>
        /// <param name="retainedFeesData">Retained fee data</param>
        /// <returns>new job id</returns>
        int SuperInsert(IJob job, IEnumerable<int> recordGroupIdList, IEnumerable<IKeywordRecordLink> keywordRecordLinkXmlData, IEnumerable<IUserFieldValue> customFieldXmlData, IEnumerable<IAddressLink> addressLinkXmlData, IRecordSource recordSource, IEnumerable<IRecordOwner> recordOwnerXmlData, IEnumerable<ISingleInsertDocumentObject> documentXmlData, IEnumerable<IBookingRate> bookingRateXmlData, IEnumerable<IWorkShift> workShiftXmlData, IEnumerable<IJobDescription> jobDescriptionXmlData, IEnumerable<ISingleInsertDocumentObject> jobDescriptionDocumentXmlData, IEnumerable<ISplitFee> splitFeeXmlData, IEnumerable<IRebateStage> rebateStageXmlData, IEnumerable<IRetainedJobFee> retainedFeesData);
        void SetLastCommittedItem(IJob item);
        /// <summary>
        /// Selects only a single record from the database.
        /// </summary>
        /// <param name="id">primary Key of record to select</param>
        /// <param name="userId">user make the select</param>
        /// <param name="currencyId">currency to optionally convert financial values to</param>
        /// <param name="isApi">isApi</param>
        /// <returns></returns>
        IJob SelectFirst(int id, int? userId, int? currencyId, bool isApi = false);
    }
}
