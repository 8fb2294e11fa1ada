using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IIndustryRecordLinkDao : IBaseDataAccessObject<IIndustryRecordLinkDto>
    {
            IIndustryRecordLinkSelectDto SelectFirst(int id);
        ICollection<IIndustryRecordLinkSelectDto> Select(int tableId, int recordId);
}
}
