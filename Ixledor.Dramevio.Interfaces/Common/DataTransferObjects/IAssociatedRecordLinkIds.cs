using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IAssociatedRecordLinkIds
    {
            int? CompanyId { get; set; }
        string CompanyName { get; set; }
        int? ContactId { get; set; }
        string ContactFirstName { get; set; }
        string ContactLastName { get; set; }
        int? ApplicantId { get; set; }
        string ApplicantFirstName { get; set; }
        string ApplicantLastName { get; set; }
        int? JobId { get; set; }
        string JobTitle { get; set; }
}
}
