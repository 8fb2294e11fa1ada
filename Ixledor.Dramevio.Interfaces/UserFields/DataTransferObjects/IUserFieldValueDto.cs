using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects
{
    public interface IUserFieldValueDto : ICommonDataTransferObject
    {
            int UserFieldId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        DateTime? DateTimeValue { get; set; }
        DateTime? DateValue { get; set; }
        /// <summary>
        /// Upper bound for DateRange values; DateValue holds the start.
        /// </summary>
        DateTime? EndDateValue { get; set; }
        decimal? DecimalValue { get; set; }
        string StringValue { get; set; }
        int? IntegerValue { get; set; }
        /// <summary>
        /// Not nullable, so a YesNo value with no answer cannot be told apart from false.
        /// </summary>
        bool BoolValue { get; set; }
        TimeSpan? TimeValue { get; set; }
        int? AssociatedRecordId { get; set; }
        string TextValue { get; set; }
        string Comment { get; set; }
        int? UserFieldListValueId { get; set; }
}
}
