using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface ICompanyContact : IPerson
    {
            int CompanyId { get; set; }
}
}
