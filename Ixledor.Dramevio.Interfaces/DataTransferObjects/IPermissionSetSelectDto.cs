using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IPermissionSetSelectDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        int PermissionGroupId { get; set; }
        /// <inheritdoc />
        int SourceTableId { get; set; }
        /// <inheritdoc />
        int SourceRecordId { get; set; }
        /// <inheritdoc />
        bool CanView { get; set; }
        /// <inheritdoc />
        bool CanCreateOrAssign { get; set; }
        /// <inheritdoc />
        bool CanModify { get; set; }
        /// <inheritdoc />
        bool CanRemoveOrDelete { get; set; }
        /// <inheritdoc />
        string PermissionGroupName { get; set; }
        /// <inheritdoc />
        string SourceName1 { get; set; }
        /// <inheritdoc />
        string SourceName2 { get; set; }
}
}
