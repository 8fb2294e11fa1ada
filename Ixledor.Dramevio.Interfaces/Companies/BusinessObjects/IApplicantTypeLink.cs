using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface IApplicantTypeLink : ICommonBusinessObject
    {
    }
}
