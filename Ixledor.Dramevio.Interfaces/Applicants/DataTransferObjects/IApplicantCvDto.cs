using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects
{
    public interface IApplicantCvDto : ICommonDataTransferObject
    {
    }
}
