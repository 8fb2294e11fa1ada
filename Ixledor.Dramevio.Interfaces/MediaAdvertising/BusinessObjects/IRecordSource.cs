using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects
{
    public interface IRecordSource : ICommonBusinessObject
    {
    }
}
