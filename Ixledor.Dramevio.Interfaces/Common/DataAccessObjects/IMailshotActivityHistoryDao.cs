using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IMailshotActivityHistoryDao : IBaseDataAccessObject<IMailshotActivityHistoryDto>
    {
            IMailshotActivityHistorySelectDto SelectFirst(int id);
        ICollection<IMailshotActivityHistorySelectDto> Select();
}
}
