using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.RecordPosting.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.RecordPosting.BusinessLogic
{
    public interface IRecordPostingConfigurationManager : IBaseBusinessObjectManager<IRecordPostingConfiguration>
    {
    }
}
