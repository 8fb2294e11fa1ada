using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupSelectDto : ICommonDataTransferObject, IRecordGroupDto
    {
        bool IsShared { get; set; }
        bool IsPersonal { get; set; }
        bool IsGlobal { get; set; }
        bool CanAssign { get; set; }
        bool CanRemove { get; set; }
        bool CanFlag { get; set; }
        bool IsHidden { get; set; }
        /// <summary>
        /// Nullable, so the share count may be absent.
        /// </summary>
        int? SharedCount { get; set; }
        int? RecordGroupLinkId { get; set; }
        string OwnerUserFirstName { get; set; }
        string OwnerUserLastName { get; set; }
        int RowNumber { get; set; }
        int RecordCount { get; set; }
        string OwnerUserJobTitle { get; set; }
}
}
