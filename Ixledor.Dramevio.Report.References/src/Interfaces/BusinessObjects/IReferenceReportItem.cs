/*
 * Declares the contract for one row of a references report, joining IBaseReportItem,
 * ICommonBusinessObject and INotifyPropertyChanged so bound views can observe changes. It has the
 * same settable fields as IReferenceReportItemSelectDto, which IReferenceReportItemDao returns. It
 * adds a Documents list and get-only members that an implementation must supply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Reports.BusinessObjects;

namespace Ixledor.Dramevio.Report.References.Interfaces.BusinessObjects
{
    public interface IReferenceReportItem : IBaseReportItem, ICommonBusinessObject, INotifyPropertyChanged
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
        
        string DocumentData { get; set; }
        
        /// <summary>
        /// Documents has no counterpart on the DTO, which carries attachments only as the
        /// DocumentData string.
        /// </summary>
        List<IDocument> Documents { get; set; }
        
        int PersonId { get; set; }

        string Title { get; set; }

        string FirstName { get; set; }

        string MiddleName { get; set; }

        string LastName { get; set; }

        /// <summary>
        /// Name and the flags below are get-only, so callers cannot assign them; they are not on
        /// the DTO either.
        /// </summary>
        string Name { get; }

        bool IsDatesNull { get; }

        bool IsObtainable { get; }
        
        bool HasReferenceText { get; }
        
        bool HasAttachments { get; }

        bool IsReceivedOrUnobtainable { get; }
    }
}
