using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects
{
    public interface IKeyword : ICommonBusinessObject
    {
        string Name { get; set; }
    }
}
