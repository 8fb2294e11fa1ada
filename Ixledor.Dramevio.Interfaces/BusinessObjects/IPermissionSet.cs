using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IPermissionSet : ICommonBusinessObject, IBusinessObjectXElementRow
    {
            int PermissionGroupId { get; set; }
        DramevioTableId SourceTableId { get; set; }
        int SourceRecordId { get; set; }
        bool CanView { get; set; }
        bool CanCreateOrAssign { get; set; }
        bool CanModify { get; set; }
        bool CanRemoveOrDelete { get; set; }
        /// <summary>
        /// Reads the highest flag that is set, even if lower flags are off. For example, CanModify
        /// alone reads as Modify, and CanView false with CanModify true also reads as Modify.
        /// </summary>
        PermissionSetLevel PermissionLevel { get; set; }
}
}
