using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IEducationInstituteSelectDto : ICommonDataTransferObject, IEducationInstituteDto
    {
        string InstitutionTypeName { get; set; }
        int InstitutionTypeColour { get; set; }
}
}
