using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.People.DataTransferObjects
{
    public interface IPersonRetainedSelectDto : ICommonDataTransferObject, IPersonRetainedDto
    {
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
        string CompanyName { get; set; }
        string JobTitle { get; set; }
}
}
