using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects
{
    public interface IRecordGroupUserLink : ICommonBusinessObject
    {
            int RecordGroupId { get; set; }
        int UserId { get; set; }
        bool CanAssign { get; set; }
        bool CanRemove { get; set; }
        bool CanFlag { get; set; }
        bool IsHidden { get; set; }
        /// <summary>
        /// UserIdList, ReplaceAll and IdList carry bulk-update input, not stored columns of the
        /// link row.
        /// </summary>
        string UserIdList { get; set; }
        bool ReplaceAll { get; set; }
        string IdList { get; set; }
}
}
