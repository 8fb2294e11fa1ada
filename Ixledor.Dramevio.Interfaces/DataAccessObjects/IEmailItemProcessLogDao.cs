using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IEmailItemProcessLogDao : IBaseDataAccessObject<IEmailItemProcessLogDto>
    {
            bool CleanUp();
        /// <summary>
        /// The whole string is bound to the one "MessageId" parameter with no splitting here. How
        /// several ids in one string are matched is up to the procedure.
        /// </summary>
        ICollection<IEmailItemProcessLogSelectDto> Select(string messageIds);
}
}
