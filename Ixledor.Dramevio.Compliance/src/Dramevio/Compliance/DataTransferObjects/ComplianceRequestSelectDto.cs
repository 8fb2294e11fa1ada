/*
 * Extends the compliance request DTO with joined display fields for select results. These cover
 * user, person and company names, placement and job details, assignment and completion times, and
 * two blocks of image document references. Nearly every added field is nullable or a string, so
 * any joined part may be absent without affecting the others.
 */
using System;

using Ixledor.Common.DataProxies;

namespace Ixledor.Dramevio.Compliance.DataTransferObjects
{
    public class ComplianceRequestSelectDto : Ixledor.Dramevio.Compliance.DataTransferObjects.ComplianceRequestDto, Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IComplianceRequestSelectDto
    {
        #region Constructors


        #endregion

        #region Properties

        public string RecordName { get; set; }

        public string RequestedUserFirstName { get; set; }

        public string RequestedUserLastName { get; set; }

        public string AssignedUserFirstName { get; set; }

        public string AssignedUserLastName { get; set; }

        /// <summary>
        /// The company id is nullable, so a request may come back with no company data at all.
        /// </summary>
        public int? CompanyId { get; set; }
		
        public string CompanyName { get; set; }
		
        public int? PlacementId { get; set; }
		
        public int? JobId { get; set; }
		
        public string JobTitle { get; set; }
		
        public DateTime? JobStartDate { get; set; }
		
        public DateTime? JobEndDate { get; set; }
		
        public byte? WorkType { get; set; }
		
        public DateTime? CompletedDateTime { get; set; }
		
        public string JobFunctionName { get; set; }
		
        /// <summary>
        /// The assigned user's id and assignment time exist only on this select DTO, not on the
        /// base request DTO.
        /// </summary>
        public int? AssignedUserId { get; set; }
		
        public DateTime? AssignedDateTime { get; set; }
		
        public string PersonFirstName { get; set; }
		
        public string PersonLastName { get; set; }
		
        /// <summary>
        /// The Image-prefixed block and the CompanyImage-prefixed block below have the same six
        /// nullable fields, so one can be filled while the other is empty.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }
		
        public int? ImageDocumentFileId { get; set; }
		
        public int? ImageDocumentId { get; set; }
		
        public int? ImageRecordId { get; set; }
		
        public int? ImageTableId { get; set; }
		
        public int? ImagePermissionGroupId { get; set; }
		
        public DateTime? CompanyImageDateTime { get; set; }
		
        public int? CompanyImageDocumentFileId { get; set; }
		
        public int? CompanyImageDocumentId { get; set; }
		
        public int? CompanyImageRecordId { get; set; }
		
        public int? CompanyImageTableId { get; set; }
		
        public int? CompanyImagePermissionGroupId { get; set; }
		
        #endregion
    }
}
