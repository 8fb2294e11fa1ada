using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface ILanguageDao : IBaseDataAccessObject<ILanguageDto>
    {
            /// <summary>
        /// Shares ip_LanguageSelect with Select but sends only Id, leaving Text and OnlyEnabled
        /// unset, and takes the first row.
        /// </summary>
        ILanguageSelectDto SelectFirst(int id);
        /// <summary>
        /// With onlyEnabled false no enabled filter is implied here; the procedure decides what a
        /// false value and a null text mean.
        /// </summary>
        ICollection<ILanguageSelectDto> Select(string text, bool onlyEnabled);
}
}
