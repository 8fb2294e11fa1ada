using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Locations.BusinessObjects
{
    public interface ILocationRecordLink : ICommonBusinessObject, IBusinessObjectXElementRow
    {
    }
}
