/*
 * Converts record shares, each giving a user an access level on a record of a table, among select
 * row, DTO and business object. AccessLevel is cast to UserPermissionLevel from the Common library
 * and ShareSystemType to RecordUserShareSystemType. Both are written back as bytes, and TableId is
 * written back as an int.
 */
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Holds no state, and no method checks its argument for null.
    /// </summary>
    public class RecordUserShareAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IRecordUserShare, IRecordUserShareSelectDto, IRecordUserShareDto>
    {
        /// <summary>
        /// Person id and names appear only on select rows; the DTO paths carry just the share
        /// itself.
        /// </summary>
        public override IRecordUserShare CreateBusinessObject(IRecordUserShareSelectDto item)
        {
            // TableId, AccessLevel and ShareSystemType are cast with no defined-value check, so
            // unknown numbers are kept as they are. A null item throws on the first member access.
            return new Ixledor.Dramevio.BusinessObjects.RecordUserShare
            {
            	TableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.TableId,
            	RecordId = item.RecordId,
            	UserId = item.UserId,
            	AccessLevel = (Ixledor.Common.Lib.Enums.UserPermissionLevel)item.AccessLevel,
            	PersonId = item.PersonId,
            	FirstName = item.FirstName,
            	LastName = item.LastName,
            	Notes = item.Notes,
            	ShareSystemType = (Ixledor.Dramevio.Lib.Common.RecordUserShareSystemType)item.ShareSystemType,
            	ShareListItemId = item.ShareListItemId
            };
        }

        /// <summary>
        /// Builds a share from caller data; PersonId, FirstName and LastName stay unset.
        /// </summary>
        public override IRecordUserShare CreateBusinessObjectFromDto(IRecordUserShareDto item)
        {
            return new Ixledor.Dramevio.BusinessObjects.RecordUserShare
            {
            	TableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.TableId,
            	RecordId = item.RecordId,
            	UserId = item.UserId,
            	AccessLevel = (Ixledor.Common.Lib.Enums.UserPermissionLevel)item.AccessLevel,
            	Notes = item.Notes,
            	ShareSystemType = (Ixledor.Dramevio.Lib.Common.RecordUserShareSystemType)item.ShareSystemType,
            	ShareListItemId = item.ShareListItemId
            };
        }

        /// <summary>
        /// Writes the seven fields that CreateBusinessObjectFromDto reads, so a DTO round trip
        /// keeps the share itself. PersonId, FirstName and LastName are dropped.
        /// </summary>
        public override IRecordUserShareDto CreateDataTransferObject(IRecordUserShare item)
        {
            // The byte and int casts mirror the casts in the two read paths, so an access level of
            // 2 goes out as byte 2 and comes back as (UserPermissionLevel)2.
            return new Ixledor.Dramevio.DataTransferObjects.RecordUserShareDto
            {
            	TableId = (int)item.TableId,
            	RecordId = item.RecordId,
            	UserId = item.UserId,
            	AccessLevel = (byte)item.AccessLevel,
            	Notes = item.Notes,
            	ShareSystemType = (byte)item.ShareSystemType,
            	ShareListItemId = item.ShareListItemId
            };
        }
    }
}
