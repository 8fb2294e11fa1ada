using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IEmailItemProcessLogDao : IBaseDataAccessObject<IEmailItemProcessLogDto>
    {
            bool CleanUp();
}
}
