using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordPosting.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.RecordPosting.DataAccessObjects
{
    public interface IRecordPostingConfigurationDao : IBaseDataAccessObject<IRecordPostingConfigurationDto>
    {
            /// <summary>
        /// A null id is passed through as is, unlike the forwarding and link readers that take a
        /// plain int for the key.
        /// </summary>
        ICollection<IRecordPostingConfigurationSelectDto> Select(int? id);
}
}
