using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface IAgencyTierDetailSelectDto : IAgencyTierDetailDto
    {
        string JobFunctionName { get; set; }
        string CategoryName { get; set; }
        string CompanyName { get; set; }
    }
}
