using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface ICvMarketingCacheLog
    {
        List<IContactApplicantSubmission> SubmissionLinks { get; set; }
        List<IDocument> SavedDocuments { get; set; }
        List<IPersonSubmissionPostingHistory> PostingHistories { get; set; }
        List<ICvMarketingMultiSubmissionResult> PostingData { get; set; }
    }
}
