using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects
{
    public interface IApplicant : IPerson
    {
    }
}
