using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IEducationInstituteDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        int? InstitutionTypeListItemId { get; set; }
        int? AddressId { get; set; }
}
}
