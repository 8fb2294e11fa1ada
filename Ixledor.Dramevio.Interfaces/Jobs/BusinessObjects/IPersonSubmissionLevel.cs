using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IPersonSubmissionLevel : ICommonBusinessObject
    {
        int PersonId { get; set; }
        int? JobId { get; set; }
    }
}
