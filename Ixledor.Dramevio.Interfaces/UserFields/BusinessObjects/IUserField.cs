using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects
{
    public interface IUserField : ICommonBusinessObject
    {
        DramevioDataType DataType { get; set; }
    }
}
