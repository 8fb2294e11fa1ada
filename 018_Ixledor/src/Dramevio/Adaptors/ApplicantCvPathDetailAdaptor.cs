using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Uses BaseAdaptor with only a business object and a select form, so there is no transfer form
    /// to convert.
    /// </summary>
    public class ApplicantCvPathDetailAdaptor : BaseAdaptor<IApplicantCvPathDetail, IApplicantCvPathDetailSelectDto>
    {
    }
}
