using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IJobProjectDao : IBaseDataAccessObject<IJobProjectDto>
    {
            IJobProjectSelectDto SelectFirst(int id);
        ICollection<IJobProjectSelectDto> Select(int companyId);
}
}
