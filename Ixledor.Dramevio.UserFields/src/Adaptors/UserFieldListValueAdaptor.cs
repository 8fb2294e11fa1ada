/*
 * Copies user field list values field by field between the read row shape, the transfer shape and
 * the UserFieldListValue business object, and keeps no state between calls. Each value sits in
 * several typed slots (date-time, date, decimal, integer, text, string and end date). All of these
 * slots are copied as they are, and no slot is chosen by data type.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    public class UserFieldListValueAdaptor : CommonWorkspaceAdaptor<IUserFieldListValue, IUserFieldListValueSelectDto, IUserFieldListValueDto>
    {
        /// <summary>
        /// Only this conversion sets DataType, casting the row's stored value to DramevioDataType.
        /// </summary>
        public override IUserFieldListValue CreateBusinessObject(IUserFieldListValueSelectDto item)
        {
            return new UserFieldListValue
            {
                UserFieldId = item.UserFieldId,
                DateTimeValue = item.DateTimeValue,
                DateValue = item.DateValue,
                DecimalValue = item.DecimalValue,
                IntegerValue = item.IntegerValue,
                TextValue = item.TextValue,
                StringValue = item.StringValue,
                IsDefault = item.IsDefault,
                DataType = (DramevioDataType) item.DataType,
                IsCompliant = item.IsCompliant,
                DisplayOrder = item.DisplayOrder,
                EndDateValue = item.EndDateValue
            };
        }

        /// <summary>
        /// DataType is not copied here, so a list value built from a transfer object keeps whatever
        /// data type UserFieldListValue starts with.
        /// </summary>
        public override IUserFieldListValue CreateBusinessObjectFromDto(IUserFieldListValueDto item)
        {
            return new UserFieldListValue
            {
                UserFieldId = item.UserFieldId,
                DateTimeValue = item.DateTimeValue,
                DateValue = item.DateValue,
                DecimalValue = item.DecimalValue,
                IntegerValue = item.IntegerValue,
                TextValue = item.TextValue,
                StringValue = item.StringValue,
                IsDefault = item.IsDefault,
                IsCompliant = item.IsCompliant,
                DisplayOrder = item.DisplayOrder,
                EndDateValue = item.EndDateValue
            };
        }

        /// <summary>
        /// DataType is left out, so the outgoing object carries only the owning user field id, the
        /// typed value slots, the default and compliant flags, the display order and the end date.
        /// </summary>
        public override IUserFieldListValueDto CreateDataTransferObject(IUserFieldListValue item)
        {
            return new UserFieldListValueDto
            {
                UserFieldId = item.UserFieldId,
                DateTimeValue = item.DateTimeValue,
                DateValue = item.DateValue,
                DecimalValue = item.DecimalValue,
                IntegerValue = item.IntegerValue,
                TextValue = item.TextValue,
                StringValue = item.StringValue,
                IsDefault = item.IsDefault,
                IsCompliant = item.IsCompliant,
                DisplayOrder = item.DisplayOrder,
                EndDateValue = item.EndDateValue
            };
        }
    }
}
