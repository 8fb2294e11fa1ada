using Ixledor.Common.Interfaces.DataAccessObjects;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects
{
    public interface IApplicantCvPathDetailDao : IDataAccessObject
    {
    }
}
