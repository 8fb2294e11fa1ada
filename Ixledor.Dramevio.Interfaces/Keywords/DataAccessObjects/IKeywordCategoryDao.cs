using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataAccessObjects
{
    public interface IKeywordCategoryDao : IBaseDataAccessObject<IKeywordCategoryDto>
    {
        ICollection<IKeywordCategorySelectDto> Select();
    }
}
