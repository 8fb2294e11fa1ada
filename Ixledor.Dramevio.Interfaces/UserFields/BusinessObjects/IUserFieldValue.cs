using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects
{
    public interface IUserFieldValue : ICommonBusinessObject, IBusinessObjectXElementRow
    {
        int RecordId { get; set; }
    }
}
