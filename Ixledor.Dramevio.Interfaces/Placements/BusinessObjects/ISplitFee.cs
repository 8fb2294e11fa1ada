using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface ISplitFee : ICommonBusinessObject, IBusinessObjectXElementRow
    {
    }
}
