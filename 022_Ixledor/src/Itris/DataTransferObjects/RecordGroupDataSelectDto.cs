namespace Ixledor.Itris.DataTransferObjects
{
    using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

    /// <summary>
    /// Pairs an id with its parent id to build record hierarchies.
    /// </summary>
    public class RecordGroupDataSelectDto : IRecordGroupDataSelectDto
    {
        public int Id { get; set; }

        public int ParentId { get; set; }
    }
}
