using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects
{
    public interface IRecordOwner : ICommonBusinessObject, IBusinessObjectXElementRow
    {
        int RecordId { get; set; }
    }
}
