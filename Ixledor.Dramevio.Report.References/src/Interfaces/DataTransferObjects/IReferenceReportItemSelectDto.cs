/*
 * Declares the transfer shape of one report row as returned by IReferenceReportItemDao. It has the
 * same settable fields as IReferenceReportItem, but no Documents list or get-only members.
 */
using System;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Report.References.Interfaces.DataTransferObjects
{
    public interface IReferenceReportItemSelectDto : ICommonDataTransferObject
    {
        int? ReferenceCompanyId { get; set; }
        
        string ReferenceCompanyName { get; set; }
        
        string ReferenceJobTitle { get; set; }
        
        int? ReferenceContactId { get; set; }
        
        string ReferenceContactName { get; set; }
        
        string ReferenceDefaultEmail { get; set; }
        
        string ReferenceDefaultTelephone { get; set; }
        
        DateTime? StartDate { get; set; }
        
        DateTime? EndDate { get; set; }
        
        string TypeName { get; set; }
        
        DateTime? RequestedDate { get; set; }
        
        DateTime? ReceivedDate { get; set; }
        
        bool StopChasing { get; set; }
        
        string ReferenceText { get; set; }
        
        /// <summary>
        /// DocumentData is a plain string here, while IDocument objects exist only on the business
        /// object.
        /// </summary>
        string DocumentData { get; set; }

        int PersonId { get; set; }

        string Title { get; set; }

        string FirstName { get; set; }

        string MiddleName { get; set; }

        string LastName { get; set; }

        /// <summary>
        /// RowNumber and RecordCount exist only on this DTO and pair with the row bounds passed to
        /// IReferenceReportItemDao.Select.
        /// </summary>
        int RowNumber { get; set; }
        
        int RecordCount { get; set; }
    }
}
