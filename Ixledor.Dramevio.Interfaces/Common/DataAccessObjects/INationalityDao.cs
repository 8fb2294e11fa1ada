using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface INationalityDao : IBaseDataAccessObject<INationalityDto>
    {
            /// <summary>
        /// Returns the first row the shared select procedure yields for this id.
        /// </summary>
        INationalitySelectDto SelectFirst(int id);
        /// <summary>
        /// Runs the select procedure with no parameters, returning whatever that procedure yields
        /// unfiltered.
        /// </summary>
        ICollection<INationalitySelectDto> Select();
}
}
