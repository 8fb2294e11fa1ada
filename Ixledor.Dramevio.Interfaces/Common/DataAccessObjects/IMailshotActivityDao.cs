using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IMailshotActivityDao : IBaseDataAccessObject<IMailshotActivityDto>
    {
            IMailshotActivitySelectDto SelectFirst(int id);
        ICollection<IMailshotActivitySelectDto> Select();
}
}
