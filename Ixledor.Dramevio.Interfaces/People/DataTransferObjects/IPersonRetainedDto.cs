using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.People.DataTransferObjects
{
    public interface IPersonRetainedDto : ICommonDataTransferObject
    {
            int PersonId { get; set; }
        int CompanyId { get; set; }
        int? JobId { get; set; }
        DateTime? ReleaseDate { get; set; }
        string Notes { get; set; }
        byte Status { get; set; }
}
}
