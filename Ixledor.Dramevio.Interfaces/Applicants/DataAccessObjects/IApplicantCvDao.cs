using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects
{
    public interface IApplicantCvDao : IBaseDataAccessObject<IApplicantCvDto>
    {
    }
}
