using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IPersonSubmissionLevel : ICommonBusinessObject, IPersonSubmissionShared
    {
        PersonSubmissionLevelRecordType RecordType { get; set; }
        List<IDocument> PostedDocuments { get; set; }
        int? CvMarketingEventId { get; set; }
        PersonSubmissionLevelMethod SendMethod { get; set; }
        SubmissionPostingStatus PostingStatus { get; set; }
        List<IPerson> Recipients { get; set; }
    }
}
