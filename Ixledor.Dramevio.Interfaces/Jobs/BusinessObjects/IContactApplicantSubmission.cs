using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IContactApplicantSubmission
    {
        List<IPerson> PersonList { get; set; }
    }
}
