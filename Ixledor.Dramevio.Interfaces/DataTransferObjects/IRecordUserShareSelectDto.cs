using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IRecordUserShareSelectDto : ICommonDataTransferObject, IRecordUserShareDto
    {
        int PersonId { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
}
}
