using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyAttributeSelectDto : ICompanyAttributeDto
    {
        string TypeName { get; set; }
        int SystemType { get; set; }
    }
}
