using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IJobPostingWebSiteDao : IBaseDataAccessObject<IJobPostingWebSiteDto>
    {
            /// <summary>
        /// Sends the Id so the select procedure returns a single website; the result type is the
        /// select DTO, not the write DTO.
        /// </summary>
        IJobPostingWebSiteSelectDto SelectFirst(int id);
        ICollection<IJobPostingWebSiteSelectDto> Select();
}
}
