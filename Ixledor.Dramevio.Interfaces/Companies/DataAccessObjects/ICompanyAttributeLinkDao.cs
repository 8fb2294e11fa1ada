using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects
{
    public interface ICompanyAttributeLinkDao
    {
        /// <summary>
        /// Select the first company attribute link.
        /// </summary>
        /// <param name="id">
        /// The company attribute link id
        /// </param>
        /// <returns>
        /// The company attribute link select data transfer object.
        /// </returns>
        ICompanyAttributeLinkSelectDto SelectFirst(int id);
        /// <summary>
        /// Select matching company attribute link.
        /// </summary>
        /// <param name="companyId">
        /// The company Id
        /// </param>
        /// <param name="tableId">
        /// The table Id
        /// </param>
        /// <param name="recordId">
        /// The record Id
        /// </param>
        /// <returns>
        /// The list of company attribute link select data transfer objects.
        /// </returns>
        ICollection<ICompanyAttributeLinkSelectDto> Select(int companyId, int tableId, int recordId);
    }
}
