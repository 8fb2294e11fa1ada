using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IPersonSubmission : ICommonBusinessObject, IPersonSubmissionShared
    {
            /// <summary>
        /// Gets or sets the submission levels for this submission.
        /// </summary>
        List<IPersonSubmissionLevel> SubmissionLevels { get; set; }
        /// <summary>
        /// Gets or sets the person submission's posted documents.
        /// </summary>
        List<IDocument> PostedDocuments { get; set; }
        /// <summary>
        /// Gets or sets the original record type.
        /// </summary>
        PersonSubmissionLevelRecordType OriginalRecordType { get; set; }
        /// <summary>
        /// Stores the CV Marketing Event Id.
        /// </summary>
        int? CvMarketingEventId { get; set; }
        /// <summary>
        /// Gets or sets the record type.
        /// </summary>
        PersonSubmissionLevelRecordType RecordType { get; set; }
        /// <summary>
        /// Add a submission level.
        /// </summary>
        void AddLevel(IPersonSubmissionLevel submissionLevel);
}
}
