using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

using Ixledor.Common.Lib.Exceptions;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Declares no members of its own, so every conversion between a CV, its select form and its
    /// transfer form comes from CommonWorkspaceAdaptor. Behaviour specific to CVs would have to be
    /// added here as overrides, in the same way ApplicantAdaptor overrides the three conversions
    /// for applicants. The long using list brings in no extra behaviour, because nothing in this
    /// class refers to any of those namespaces.
    /// </summary>
    public class ApplicantCvAdaptor : CommonWorkspaceAdaptor<IApplicantCv, IApplicantCvSelectDto, IApplicantCvDto>
    {
    }
}
