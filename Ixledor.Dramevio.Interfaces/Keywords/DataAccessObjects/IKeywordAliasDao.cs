using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataAccessObjects
{
    public interface IKeywordAliasDao : IBaseDataAccessObject<IKeywordAliasDto>
    {
        /// <summary>
        /// Both filters are nullable; passing null for a filter hands the procedure a null value
        /// for that filter.
        /// </summary>
        ICollection<IKeywordAliasSelectDto> Select(int? id = null, int? keywordId = null);
    }
}
