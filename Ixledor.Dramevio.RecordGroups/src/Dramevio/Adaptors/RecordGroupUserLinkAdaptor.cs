/*
 * Converts record-group user links between a select row, a write DTO and the business object. A
 * select row yields a full business object with names, job title, group ids, owner, paging counts
 * and a nested record image permission group. A write DTO yields only the link key and its four
 * flags. A business object goes back to a DTO carrying the key, the flags and the list and replace
 * fields.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors {
    /// <summary>
    /// The three generic arguments fix the business object, select-row and DTO types that each
    /// override below takes or returns.
    /// </summary>
    public class RecordGroupUserLinkAdaptor : CommonWorkspaceAdaptor<IRecordGroupUserLink, IRecordGroupUserLinkSelectDto, IRecordGroupUserLinkDto> {
        public override IRecordGroupUserLink CreateBusinessObject(IRecordGroupUserLinkSelectDto item) {
            // The image permission group and its record image are always created, even when every
            // image field in the row is empty. Both table ids are cast to the DramevioTableId
            // enum, the image one to its nullable form.
            return new Ixledor.Dramevio.BusinessObjects.RecordGroupUserLink {
                RecordGroupId = item.RecordGroupId,
                UserId = item.UserId,
                CanAssign = item.CanAssign,
                CanRemove = item.CanRemove,
                CanFlag = item.CanFlag,
                IsHidden = item.IsHidden,
                FirstName = item.FirstName,
                LastName = item.LastName,
                PersonId = item.PersonId,
                JobTitle = item.JobTitle,
                DepartmentUserGroupId = item.DepartmentUserGroupId,
                DivisionUserGroupId = item.DivisionUserGroupId,
                IsOwner = item.IsOwner,
                TableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.TableId,
                RecordImagePermissionGroup = new Ixledor.Dramevio.Lib.Common.RecordImagePermissionGroup() {
                    RecordImage = new Ixledor.Dramevio.Lib.Common.RecordImage() {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId, ImageTableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId?)item.ImageTableId },
                    ImagePermissionGroupId = item.ImagePermissionGroupId
                },
                OwnerUserId = item.OwnerUserId,
                RowNumber = item.RowNumber,
                RecordCount = item.RecordCount,
            };
        }

        public override IRecordGroupUserLink CreateBusinessObjectFromDto(IRecordGroupUserLinkDto item) {
            // Only the key and the four permission flags are set. Display fields and the list and
            // replace fields stay at their defaults.
            return new Ixledor.Dramevio.BusinessObjects.RecordGroupUserLink {
                RecordGroupId = item.RecordGroupId,
                UserId = item.UserId,
                CanAssign = item.CanAssign,
                CanRemove = item.CanRemove,
                CanFlag = item.CanFlag,
                IsHidden = item.IsHidden,
            };
        }

        public override IRecordGroupUserLinkDto CreateDataTransferObject(IRecordGroupUserLink item) {
            // Names, image data, owner and paging counts on the business object are not carried
            // into the DTO.
            return new Ixledor.Dramevio.DataTransferObjects.RecordGroupUserLinkDto {
                RecordGroupId = item.RecordGroupId,
                UserId = item.UserId,
                CanAssign = item.CanAssign,
                CanRemove = item.CanRemove,
                CanFlag = item.CanFlag,
                IsHidden = item.IsHidden,
                UserIdList = item.UserIdList,
                ReplaceAll = item.ReplaceAll,
                IdList = item.IdList
            };
        }
    }
}
