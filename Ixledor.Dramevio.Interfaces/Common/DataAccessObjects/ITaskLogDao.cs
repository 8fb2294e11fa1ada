using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface ITaskLogDao : IBaseDataAccessObject<ITaskLogDto>
    {
            /// <summary>
        /// Removes old task log entries through the same procedure that Delete uses, here keyed by
        /// age rather than by Id.
        /// </summary>
        bool CleanUp();
        ICollection<ITaskLogSelectDto> Select(int? applicationType);
}
}
