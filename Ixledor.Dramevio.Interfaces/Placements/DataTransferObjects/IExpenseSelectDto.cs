using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IExpenseSelectDto : ICommonDataTransferObject, IExpenseDto
    {
        int PersonId { get; set; }
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
        int CompanyId { get; set; }
        string CompanyName { get; set; }
        int WorkingForCompanyContactId { get; set; }
        string WorkingForCompanyContactTitle { get; set; }
        string WorkingForCompanyContactFirstName { get; set; }
        string WorkingForCompanyContactMiddleName { get; set; }
        string WorkingForCompanyContactLastName { get; set; }
        int JobId { get; set; }
        string JobTitle { get; set; }
        /// <summary>
        /// This is a raw status code held apart from StatusListItemId and StatusName.
        /// </summary>
        byte Status { get; set; }
        int? DocumentId { get; set; }
        int? DocumentFileId { get; set; }
        string DocumentName { get; set; }
        string FileName { get; set; }
        int? TypeColour { get; set; }
        string TypeName { get; set; }
        string StatusName { get; set; }
        string Currency { get; set; }
        /// <summary>
        /// Serialised document details held in one string.
        /// </summary>
        string DocumentData { get; set; }
}
}
