/*
 * Holds a single int Id and has no base class, only its interface.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordIdList : IRecordIdList
    {
        public int Id { get; set; }
    }
}
