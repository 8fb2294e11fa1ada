using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IMailshotActivitySelectDto : ICommonDataTransferObject, IMailshotActivityDto
    {
}
}
