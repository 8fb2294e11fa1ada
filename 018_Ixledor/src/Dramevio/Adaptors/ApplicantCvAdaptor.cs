using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.DataProxies;
using Ixledor.Common.Interfaces.Parameters;
using Ixledor.Common.Interfaces.Sorting;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Core.Common.Appointments;
using Ixledor.Dramevio.Core.Common;
using Ixledor.Dramevio.Core.Common.Sorting;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.Parameters;
using Ixledor.Dramevio.Interfaces.Common.Lists.Parameters;
using Ixledor.Dramevio.Lib.Responses;
using Ixledor.Common.Lib.Responses;
using Ixledor.Interfaces.Managers;
using Ixledor.Dramevio.Core.Interfaces.Common.BusinessManager;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Core.Managers.Common;
using Ixledor.Dramevio.Lib.Lists;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Party;
using Ixledor.Dramevio.Interfaces.Core.BusinessObjects;
using Ixledor.Dramevio.Lib.Common.Helpers;
using Ixledor.Dramevio.Core.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.Parameters;
using Ixledor.Dramevio.Core.Interfaces.Common.BusinessObjects.Context;
using Ixledor.Dramevio.Core.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Core.Interfaces;
using Ixledor.Dramevio.Core.BusinessObjects;
using Ixledor.Dramevio.Core.Lib.Responses;
using Ixledor.Dramevio.Core.Lib.Responses.Group;
using Ixledor.Dramevio.Core.Lib.Responses.Lookup;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.Context;
using Ixledor.Dramevio.Core.Common.Searches;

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
