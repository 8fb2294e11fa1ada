using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IRecordUserShareSelectDto : ICommonDataTransferObject
    {
            int TableId { get; set; }
        int RecordId { get; set; }
        int UserId { get; set; }
        byte AccessLevel { get; set; }
        int PersonId { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string Notes { get; set; }
        byte ShareSystemType { get; set; }
        int ShareListItemId { get; set; }
}
}
