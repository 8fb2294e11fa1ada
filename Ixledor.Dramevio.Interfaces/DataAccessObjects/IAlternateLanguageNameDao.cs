using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IAlternateLanguageNameDao : IBaseDataAccessObject<IAlternateLanguageNameDto>
    {
            /// <summary>
        /// Shares its procedure with the filtered list. Only the ID is set, and the first row is
        /// kept.
        /// </summary>
        IAlternateLanguageNameSelectDto SelectFirst(int id);
        /// <summary>
        /// Each filter may be null and is still passed to the procedure. Which rows a null matches
        /// is decided there.
        /// </summary>
        ICollection<IAlternateLanguageNameSelectDto> Select(int? languageId, int? tableId, int? recordId);
}
}
