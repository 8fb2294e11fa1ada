using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects
{
    public interface IApplicantDto : ICommonDataTransferObject, IPersonDto
    {
        string RecordGroupIds { get; set; }
        string OwnerIds { get; set; }
        string FaoIds { get; set; }
        string SourceIds { get; set; }
    }
}
