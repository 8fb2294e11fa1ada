using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects
{
    public interface IApplicantTypeLinkDao : IBaseDataAccessObject<IApplicantTypeLinkDto>
    {
        /// <summary>
        /// Returns the links for one record of one table; both ids are needed to pick out the
        /// record.
        /// </summary>
        ICollection<IApplicantTypeLinkSelectDto> Select(int tableId, int recordId);
        /// <summary>
        /// Shares the select procedure with Select, filtering by Id alone.
        /// </summary>
        IApplicantTypeLinkSelectDto SelectFirst(int id);
    }
}
