using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.Lib.Jobs;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic
{
    public interface IPersonSubmissionManager : IBaseBusinessObjectManager<IPersonSubmission>
    {
            IPersonSubmission ItemByPersonJobAndSubmissionLevel(int personId, int jobId, PersonSubmissionLevelRecordType submissionLevel);
        bool UpdateSubmissionSource(int submissionId, int? recordSourceId, int modifiedUserId);
        IPersonSubmission GetOrLoadItemByJobAndPersonId(int jobId, int personId, int? cvMarketedEventId);
        /// <summary>
        /// This is the id of the row that was committed via CommitSave or commitNonSave
        /// This field is primarily used by SubPanel form to reload a grid after the parent form is saved
        /// </summary>
        int LastCommittedId { get; }
        IList<IWorkspace<IPersonSubmission>> WorkSpaces { get; }
        ICollection<ICvMarketingMultiSubmissionResult> CreateMultiCvMarketingItemsForContact(int contactId, IEnumerable<int> personIdList, int userId, int marketingEventId, int submissionLevelStatusId, string submissionNotes, bool asExternal);
        PersonSubmissionLevelRecordType GetMaximumLevelForPerson(int personId);
        ICollection<IPersonSubmission> Select(int? personId, int? jobId, PersonSubmissionLevelRecordType? recordType, bool liveOnly, int? companyContactId, int? companyId, CompliantLevel compliantLevel = CompliantLevel.None, int? marketingEventId = null, int? leadId = null);
}
}
