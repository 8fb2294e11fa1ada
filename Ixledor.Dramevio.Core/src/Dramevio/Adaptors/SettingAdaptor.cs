/*
 * Maps settings between a select DTO, a DTO and the Setting business object. All three methods
 * copy the same thirteen properties. These are the setting's type and id, an optional RecordId and
 * TableId that attach it to a record, a DataType, one slot per value kind (date-time, date, time,
 * string, integer, decimal, bool) and a ParentId. Enum properties arrive as numbers and are cast
 * in, then cast back to byte or nullable int on the way out.
 */
using System;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Lib.Settings;
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Setting Adaptor
    /// </summary>
    public class SettingAdaptor : CommonWorkspaceAdaptor<ISetting, ISettingSelectDto, ISettingDto>
    {
        /// <summary>
        /// Builds a Setting from a select DTO with the same fields and casts as
        /// CreateBusinessObjectFromDto. The adaptor does not choose among the value slots by
        /// DataType: all seven are copied as they are, null or not.
        /// </summary>
        public override ISetting CreateBusinessObject(ISettingSelectDto item)
        {
            // TableId is nullable, so a setting need not be tied to a record table. Casting a null
            // int to DramevioTableId? gives null.
            return new Setting
            {
                SettingType = (SettingType)item.SettingType,
                SettingId = item.SettingId,
                RecordId = item.RecordId,
                TableId = (DramevioTableId?)item.TableId,
                DataType = (DramevioDataType)(item.DataType),
                DateTimeValue = item.DateTimeValue,
                DateValue = item.DateValue,
                TimeValue = item.TimeValue,
                StringValue = item.StringValue,
                IntegerValue = item.IntegerValue,
                DecimalValue = item.DecimalValue,
                BoolValue = item.BoolValue,
                ParentId = item.ParentId,
            };
        }

        /// <summary>
        /// Create business object from dto
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>Business Object Interface</returns>
        public override ISetting CreateBusinessObjectFromDto(ISettingDto item)
        {
            // SettingType and DataType are cast without checks, so a number with no enum member
            // still passes through as a raw enum value. TableId uses a nullable cast, so null
            // stays null.
            return new Setting
            {
                SettingType = (SettingType)item.SettingType,
                SettingId = item.SettingId,
                RecordId = item.RecordId,
                TableId = (DramevioTableId?)item.TableId,
                DataType = (DramevioDataType)(item.DataType),
                DateTimeValue = item.DateTimeValue,
                DateValue = item.DateValue,
                TimeValue = item.TimeValue,
                StringValue = item.StringValue,
                IntegerValue = item.IntegerValue,
                DecimalValue = item.DecimalValue,
                BoolValue = item.BoolValue,
                ParentId = item.ParentId,
            };
        }

        /// <summary>
        /// Create Data Transfer Object
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>Data Transfer Object Interface</returns>
        public override ISettingDto CreateDataTransferObject(ISetting item)
        {
            // TableId goes out as int?, keeping null for a setting with no table. SettingType and
            // DataType are narrowed to byte; for example, a DataType whose numeric value is 4
            // becomes the byte 4.
            return new SettingDto
            {
                SettingType = (byte)(item).SettingType,
                SettingId = item.SettingId,
                RecordId = item.RecordId,
                TableId = (int?)(item).TableId,
                DataType = (byte)(item).DataType,
                DateTimeValue = item.DateTimeValue,
                DateValue = item.DateValue,
                TimeValue = item.TimeValue,
                StringValue = item.StringValue,
                IntegerValue = item.IntegerValue,
                DecimalValue = item.DecimalValue,
                BoolValue = item.BoolValue,
                ParentId = item.ParentId,
            };
        }
    }
}
