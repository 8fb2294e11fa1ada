using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects
{
    public interface ICompanyAttributeDao
    {
        /// <summary>
        /// Returns one attribute by id; it shares the select procedure with Select.
        /// </summary>
        ICompanyAttributeSelectDto SelectFirst(int id);
        /// <summary>
        /// Returns all attributes for one company.
        /// </summary>
        ICollection<ICompanyAttributeSelectDto> Select(int companyId);
    }
}
