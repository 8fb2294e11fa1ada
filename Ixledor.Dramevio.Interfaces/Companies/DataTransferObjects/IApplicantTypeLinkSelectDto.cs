using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface IApplicantTypeLinkSelectDto : IApplicantTypeLinkDto
    {
        string Name { get; set; }
        int? Colour { get; set; }
    }
}
