/*
 * An empty type that meets ICompanyMergeDataSelectDto, with a parameterless constructor and no
 * members of its own.
 */
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class CompanyMergeDataSelectDto : ICompanyMergeDataSelectDto
    {
        #region Constructors
        public CompanyMergeDataSelectDto()
        {
        }
        #endregion
    }
}
