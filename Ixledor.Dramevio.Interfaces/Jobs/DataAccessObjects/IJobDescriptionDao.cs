using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IJobDescriptionDao : IBaseDataAccessObject<IJobDescriptionDto>
    {
            /// <summary>
        /// Shares its stored procedure with Select and tells the two calls apart only by sending Id
        /// rather than JobId and the filter flags.
        /// </summary>
        IJobDescriptionSelectDto SelectFirst(int id);
        /// <summary>
        /// The Include flags pick which text columns the procedure fills, and onlySignedOff limits
        /// rows to signed-off descriptions.
        /// </summary>
        ICollection<IJobDescriptionSelectDto> Select(int jobId, bool includePlainTextDescription, bool includeHtmlDescription, bool onlySignedOff);
}
}
