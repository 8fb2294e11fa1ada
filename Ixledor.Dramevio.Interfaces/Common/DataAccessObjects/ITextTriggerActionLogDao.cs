using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface ITextTriggerActionLogDao : IBaseDataAccessObject<ITextTriggerActionLogDto>
    {
            ITextTriggerActionLogSelectDto SelectFirst(int id);
        ICollection<ITextTriggerActionLogSelectDto> Select(int textTriggerId);
}
}
