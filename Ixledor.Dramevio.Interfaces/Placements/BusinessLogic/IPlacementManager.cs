using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessLogic
{
    public interface IPlacementManager : IBaseBusinessObjectManager<IPlacement>
    {
        IPlacement SelectFirst(int id, int? currencyId, bool isApi = false);
        bool IsAllWorkSpacesValid { get; }
        ICollection<IPlacement> AllDirtyItems { get; }
        IList<IWorkspace<IPlacement>> WorkSpaces { get; }
        void ApplyAssignedRecordId(string idPropertyName, int id, bool whereNullOrZero = true);
        bool UpdateCurrency(int placementId, int modifiedUserId, int? paymentCurrencyId, int? chargeCurrencyId);
            void ClearWorkspaces();
        /// <summary>
        /// Super insert xml implementation
        /// </summary>
        /// <returns>new id(s)</returns>
        List<int> SuperInsert(IPlacement placement, IList<int> personIdList, bool removeSource, bool isEnabledForTimesheets, int? accountingEntityId, IEnumerable<int> recordGroupIdList, ContractPeriodContractOption contractOption, IEnumerable<IKeywordRecordLink> keywordRecordLinkXmlData, IEnumerable<IUserFieldValue> customFieldXmlData, IEnumerable<IAddressLink> addressLinkXmlData, IEnumerable<IRecordOwner> recordOwnerXmlData, IEnumerable<ISingleInsertDocumentObject> documentXmlData, IEnumerable<IBookingRate> bookingRateXmlData, IEnumerable<IWorkShift> workShiftXmlData, IEnumerable<ISplitFee> splitFeeXmlData, IEnumerable<IRebateStage> rebateStageXmlData, int? autoGenerateComplianceJobId);
        ICollection<IPlacement> SelectBasic(IEnumerable<int> idList, DramevioTableId tableId, int recordId, bool includeExternal);
        void SetLastCommittedItem(IPlacement item);
}
}
