using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessLogic
{
    public interface ICompanyManager
    {
        ICollection<ICompany> SelectBasic(IEnumerable<int> idList, int? companyContactId);
    }
}
