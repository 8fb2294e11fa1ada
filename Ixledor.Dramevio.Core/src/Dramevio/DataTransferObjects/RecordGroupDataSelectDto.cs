/*
 * Pairs an Id with a ParentId; both are non-nullable ints, so an unset parent reads as 0.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordGroupDataSelectDto : IRecordGroupDataSelectDto
    {
        public int Id { get; set; }

        public int ParentId { get; set; }
    }
}
