/*
 * Carries one user field's value for one record, found by UserFieldId, TableId and RecordId, with
 * a separate column for each kind of value; these are the columns UserFieldValueHelper copies and
 * compares on IUserFieldValue.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class UserFieldValueDto : CommonDataTransferObject, IUserFieldValueDto
    {
        public int UserFieldId { get; set; }
        public int TableId { get; set; }
        public int RecordId { get; set; }
        public string Comment { get; set; }
        public decimal? DecimalValue { get; set; }
        public int? IntegerValue { get; set; }
        /// <summary>
        /// BoolValue is not nullable, so an unset Yes/No value reads as false rather than as
        /// missing.
        /// </summary>
        public bool BoolValue { get; set; }
        public DateTime? DateTimeValue { get; set; }
        public string StringValue { get; set; }
        public string TextValue { get; set; }
        public DateTime? DateValue { get; set; }
        public TimeSpan? TimeValue { get; set; }
        public int? AssociatedRecordId { get; set; }
        public int? AssociatedTableId { get; set; }
        public int? UserFieldListValueId { get; set; }
        public DateTime? EndDateValue { get; set; }
    }
}
