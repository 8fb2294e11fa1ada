/*
 * Carries one row returned by rp_ReferencesSelect, with the same fields as ReferenceReportItem
 * except Documents, which is absent here while DocumentData is present in both.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Report.References.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Report.References.DataTransferObjects
{
    public class ReferenceReportItemSelectDto : CommonDataTransferObject, IReferenceReportItemSelectDto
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
        public int PersonId { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// RowNumber and RecordCount have no counterpart on ReferenceReportItem.
        /// </summary>
        public int RowNumber { get; set; }
        public int RecordCount { get; set; }
    }
}
