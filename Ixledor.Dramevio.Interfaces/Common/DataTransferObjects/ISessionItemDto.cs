using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ISessionItemDto : ICommonDataTransferObject
    {
            string SessionStateData { get; set; }
        byte SessionState { get; set; }
}
}
