using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchResultCompany : ICommonBusinessObject
    {
    }
}
