/*
 * Converts permission override log records between the select DTO, the plain DTO and the
 * IPermissionOverrideLog business object. Numeric codes from the DTOs are cast to DramevioTableId,
 * PermissionOverrideArea and the nullable submission-level enum, and cast back when a DTO is
 * built. The agreed and created user names exist only on the select DTO, so they do not survive a
 * trip through the plain DTO.
 */
using System;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Each method copies fields one by one into a new object and touches no shared state, so the
    /// methods can be called in any order.
    /// </summary>
    public class PermissionOverrideLogAdaptor : CommonWorkspaceAdaptor<IPermissionOverrideLog, IPermissionOverrideLogSelectDto, IPermissionOverrideLogDto>
    {
        /// <summary>
        /// Builds the business object from the select DTO, which is the only input that carries the
        /// agreed and created user first and last names.
        /// </summary>
        public override IPermissionOverrideLog CreateBusinessObject(IPermissionOverrideLogSelectDto item)
        {
            // A null submission level stays null; any other value goes through int to the nullable
            // enum, so a stored 2 becomes the enum member whose underlying value is 2.
            return new PermissionOverrideLog
            {
                OverrideUserId = item.OverrideUserId,
                TableId = (DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                OverrideArea = (PermissionOverrideArea)item.OverrideArea,
                OverrideSubmissionLevel = item.OverrideSubmissionLevel == null ? null : (Ixledor.Dramevio.Lib.Jobs.PersonSubmissionLevelRecordType?)(int)item.OverrideSubmissionLevel.Value,
                AgreedDateTime = item.AgreedDateTime,
                IsAgreed = item.IsAgreed,
                AgreedUserFirstName = item.AgreedUserFirstName,
                AgreedUserLastName = item.AgreedUserLastName,
                CreatedUserFirstName = item.CreatedUserFirstName,
                CreatedUserLastName = item.CreatedUserLastName,
                IsAgreedByUserId = item.IsAgreedByUserId,
                ComputerName = item.ComputerName,
                Notes = item.Notes
            };
        }

        /// <summary>
        /// Maps the plain DTO, which has no name fields, so a log rebuilt here leaves the four user
        /// name properties unset even if the DTO was made from a fully loaded object.
        /// </summary>
        public override IPermissionOverrideLog CreateBusinessObjectFromDto(IPermissionOverrideLogDto item)
        {
            return new PermissionOverrideLog
            {
                OverrideUserId = item.OverrideUserId,
                TableId = (DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                OverrideArea = (PermissionOverrideArea)item.OverrideArea,
                OverrideSubmissionLevel = item.OverrideSubmissionLevel == null ? null : (Ixledor.Dramevio.Lib.Jobs.PersonSubmissionLevelRecordType?)(int)item.OverrideSubmissionLevel.Value,
                IsAgreed = item.IsAgreed,
                AgreedDateTime = item.AgreedDateTime,
                IsAgreedByUserId = item.IsAgreedByUserId,
                ComputerName = item.ComputerName,
                Notes = item.Notes
            };
        }

        public override IPermissionOverrideLogDto CreateDataTransferObject(IPermissionOverrideLog item)
        {
            // Enums are written back as numeric codes: TableId as Int32, and OverrideArea and a
            // non-null submission level as Byte, so those two enums must stay within 0 to 255 to
            // round-trip. User names are not copied into the DTO.
            return new PermissionOverrideLogDto
            {
                OverrideUserId = item.OverrideUserId,
                TableId = (Int32)item.TableId,
                RecordId = item.RecordId,
                OverrideArea = (Byte)item.OverrideArea,
                OverrideSubmissionLevel = item.OverrideSubmissionLevel == null ? null : (Byte)item.OverrideSubmissionLevel.Value,
                ComputerName = item.ComputerName,
                IsAgreed = item.IsAgreed,
                AgreedDateTime = item.AgreedDateTime,
                IsAgreedByUserId = item.IsAgreedByUserId,
                Notes = item.Notes
            };
        }
    }
}
