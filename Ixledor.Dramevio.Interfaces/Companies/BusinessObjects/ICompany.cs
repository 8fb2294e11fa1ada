using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface ICompany : IBaseMainRecord
    {
            string Name { get; set; }
}
}
