/*
 * Converts permission set records between the select DTO, the plain DTO and the IPermissionSet
 * business object. Each record holds view, create-or-assign, modify and remove-or-delete flags for
 * a permission group against a source table and record. The table id is cast between int and
 * DramevioTableId in each direction. The group and source display names come only from the select
 * DTO.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    public class PermissionSetAdaptor : CommonWorkspaceAdaptor<IPermissionSet, IPermissionSetSelectDto, IPermissionSetDto>
    {
        /// <summary>
        /// Unlike the other two methods, this one has no null guard, so item must be non-null.
        /// </summary>
        public override IPermissionSet CreateBusinessObject(IPermissionSetSelectDto item)
        {
            return new PermissionSet
                                      {
                                          PermissionGroupId = item.PermissionGroupId,
                                          SourceTableId = (DramevioTableId)item.SourceTableId,
                                          SourceRecordId = item.SourceRecordId,
                                          CanView = item.CanView,
                                          CanCreateOrAssign = item.CanCreateOrAssign,
                                          CanModify = item.CanModify,
                                          CanRemoveOrDelete = item.CanRemoveOrDelete,
                                          PermissionGroupName = item.PermissionGroupName,
                                          SourceName1 = item.SourceName1,
                                          SourceName2 = item.SourceName2,
                                      };
        }

        public override IPermissionSet CreateBusinessObjectFromDto(IPermissionSetDto item)
        {
            // A null DTO gives null instead of throwing. The result has no PermissionGroupName,
            // SourceName1 or SourceName2, because the plain DTO does not carry them.
            if (item == null) return null;

            return new PermissionSet
            {
                PermissionGroupId = item.PermissionGroupId,
                SourceTableId = (DramevioTableId)item.SourceTableId,
                SourceRecordId = item.SourceRecordId,
                CanView = item.CanView,
                CanCreateOrAssign = item.CanCreateOrAssign,
                CanModify = item.CanModify,
                CanRemoveOrDelete = item.CanRemoveOrDelete
            };
        }

        public override IPermissionSetDto CreateDataTransferObject(IPermissionSet item)
        {
            // A null business object gives a null DTO. The display names are dropped, so a set
            // built from a select DTO loses them when converted here.
            if (item == null) return null;

            return new PermissionSetDto
            {
                PermissionGroupId = item.PermissionGroupId,
                SourceTableId = (int)item.SourceTableId,
                SourceRecordId = item.SourceRecordId,
                CanView = item.CanView,
                CanCreateOrAssign = item.CanCreateOrAssign,
                CanModify = item.CanModify,
                CanRemoveOrDelete = item.CanRemoveOrDelete
            };
        }
    }
}
