/*
 * Carries one allowed choice in a user field's list, linked to its field by UserFieldId, with one
 * nullable column per kind of value, default and compliance flags, and its position in
 * DisplayOrder.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class UserFieldListValueDto : CommonDataTransferObject, IUserFieldListValueDto
    {
        public int UserFieldId { get; set; }
        public DateTime? DateTimeValue { get; set; }
        public DateTime? DateValue { get; set; }
        public decimal? DecimalValue { get; set; }
        public int? IntegerValue { get; set; }
        public string TextValue { get; set; }
        public string StringValue { get; set; }
        public bool IsDefault { get; set; }
        public bool IsCompliant { get; set; }
        public int DisplayOrder { get; set; }
        public DateTime? EndDateValue { get; set; }
    }
}
