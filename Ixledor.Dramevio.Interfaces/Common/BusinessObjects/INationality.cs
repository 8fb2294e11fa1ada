using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface INationality : ICommonBusinessObject
    {
            string Name { get; set; }
}
}
