using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects
{
    public interface IBusinessRecruitTypeLinkDao : IBaseDataAccessObject<IBusinessRecruitTypeLinkDto>
    {
        /// <summary>
        /// Id, TableId and RecordId are always all sent, so the procedure decides which of them
        /// filter the result.
        /// </summary>
        ICollection<IBusinessRecruitTypeLinkSelectDto> Select(int id, DramevioTableId tableId, int recordId);
    }
}
