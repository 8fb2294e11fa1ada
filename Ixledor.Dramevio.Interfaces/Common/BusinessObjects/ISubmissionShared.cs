using System.Collections.Generic;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using System;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ISubmissionShared
    {
            int CompanyId { get; set; }
        int PersonId { get; set; }
        int? JobId { get; set; }
        int? CompanyContactId { get; set; }
        int StatusListItemId { get; set; }
        int PersonSubmissionLevelId { get; set; }
        bool IsActive { get; set; }
        string CompanyName { get; set; }
        string JobTitle { get; set; }
        RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }
        /// <summary>
        /// Stores the Title of this persons record.
        /// </summary>
        string PersonTitle { get; set; }
        /// <summary>
        /// Gets and sets the FirstName of this applicant.
        /// </summary>
        string PersonFirstName { get; set; }
        /// <summary>
        /// Stores the MiddleName of this persons record.
        /// </summary>
        string PersonMiddleName { get; set; }
        /// <summary>
        /// Gets and sets the LastName of this applicant.
        /// </summary>
        string PersonLastName { get; set; }
        RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
        int? StatusColour { get; set; }
        RecordImagePermissionGroup ContactRecordImagePermissionGroup { get; set; }
        int? CompanyStatusColour { get; set; }
        int? ContactStatusColour { get; set; }
        int? ReminderId { get; set; }
        /// <summary>
        /// Not a data member, so it is lost when the object is serialized and must be filled in
        /// again afterwards.
        /// </summary>
        DateTime? ReminderDateTime { get; set; }
        int? RecordSourceId { get; set; }
        string SourceName1 { get; set; }
        string SourceName2 { get; set; }
        int? SourceRecordId { get; set; }
        DramevioTableId? SourceTableId { get; set; }
        DramevioTableId? SuppliedByTableId { get; set; }
        int? SuppliedByRecordId { get; set; }
        DateTime? SuppliedDateTime { get; set; }
        string SuppliedByPersonLastName { get; set; }
        string SuppliedByPersonFirstName { get; set; }
        string SuppliedByCompanyName { get; set; }
        int PersonSubmissionId { get; set; }
        bool IsDraft { get; set; }
        PersonSubmissionLevelRecordType? CurrentPersonSubmissionLevelType { get; set; }
        bool IsHighestLevelActive { get; set; }
        int? MediaChannelListItemId { get; set; }
        string StatusName { get; set; }
        string SuppliedByPersonTitle { get; set; }
        string SuppliedByPersonMiddleName { get; set; }
        WorkType WorkType { get; set; }
        int? PlacementId { get; set; }
        bool IsAssociatedJobOpen { get; set; }
}
}
