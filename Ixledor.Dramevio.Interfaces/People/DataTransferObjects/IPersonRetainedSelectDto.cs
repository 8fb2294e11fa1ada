using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.People.DataTransferObjects
{
    public interface IPersonRetainedSelectDto : ICommonDataTransferObject
    {
            int PersonId { get; set; }
        int CompanyId { get; set; }
        int? JobId { get; set; }
        DateTime? ReleaseDate { get; set; }
        string Notes { get; set; }
        byte Status { get; set; }
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
        string CompanyName { get; set; }
        string JobTitle { get; set; }
}
}
