/*
 * Represents one row of the reference report in the business layer, with the same fields as the
 * select DTO plus a Documents list, and read-only flags derived from those fields each time they
 * are read.
 */
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Report.References.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Dramevio.Report.References.BusinessObjects
{
    public class ReferenceReportItem : BaseReportItem, IReferenceReportItem
    {
        public int? ReferenceCompanyId { get; set; }
        public string ReferenceCompanyName { get; set; }
        public string ReferenceJobTitle { get; set; }
        public int? ReferenceContactId { get; set; }
        public string ReferenceContactName { get; set; }
        public string ReferenceDefaultEmail { get; set; }
        public string ReferenceDefaultTelephone { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string TypeName { get; set; }
        public DateTime? RequestedDate { get; set; }
        public DateTime? ReceivedDate { get; set; }
        public bool StopChasing { get; set; }
        public string ReferenceText { get; set; }
        public string DocumentData { get; set; }
        public List<IDocument> Documents { get; set; }
        public int PersonId { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Only the first and last names are used; Title and MiddleName are left out.
        /// </summary>
        public string Name => PersonNameHelper.FullName(this.FirstName, this.LastName);
        /// <summary>
        /// True only when both StartDate and EndDate are null.
        /// </summary>
        public bool IsDatesNull => !StartDate.HasValue && !EndDate.HasValue;
        public bool IsObtainable => !this.StopChasing;
        public bool HasReferenceText => !string.IsNullOrEmpty(this.ReferenceText);
        /// <summary>
        /// A null Documents list counts as no attachments rather than throwing.
        /// </summary>
        public bool HasAttachments => Documents != null && Documents.Any();
        /// <summary>
        /// True when a received date is set or when StopChasing is true.
        /// </summary>
        public bool IsReceivedOrUnobtainable => ReceivedDate.HasValue || !IsObtainable;
    }
}
