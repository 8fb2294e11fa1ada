using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface ITextTriggerDao : IBaseDataAccessObject<ITextTriggerDto>
    {
            /// <summary>
        /// Uses the same procedure as the list Select. Passing Id narrows the result, and only the
        /// first row is mapped.
        /// </summary>
        ITextTriggerSelectDto SelectFirst(int id);
        ICollection<ITextTriggerSelectDto> Select();
}
}
