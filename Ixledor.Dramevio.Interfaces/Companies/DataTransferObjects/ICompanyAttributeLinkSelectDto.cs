using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyAttributeLinkSelectDto : ICompanyAttributeLinkDto
    {
    }
}
