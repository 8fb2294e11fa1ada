using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects
{
    public interface IApplicantCvPathDetail : ICommonBusinessObject
    {
        string OriginalPath { get; set; }
    }
}
