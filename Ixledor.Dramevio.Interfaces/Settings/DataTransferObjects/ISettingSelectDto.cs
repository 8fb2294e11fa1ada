using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects
{
    public interface ISettingSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// A typed value bag. DataType says which one of the Value properties is meant to be read;
        /// the others are expected to stay null.
        /// </summary>
        byte SettingType { get; set; }
        int SettingId { get; set; }
        int? RecordId { get; set; }
        int? TableId { get; set; }
        byte DataType { get; set; }
        /// <summary>
        /// DateTimeValue, DateValue and TimeValue are kept apart, so a date-only setting should not
        /// be read from DateTimeValue.
        /// </summary>
        DateTime? DateTimeValue { get; set; }
        DateTime? DateValue { get; set; }
        TimeSpan? TimeValue { get; set; }
        string StringValue { get; set; }
        int? IntegerValue { get; set; }
        /// <summary>
        /// Decimal is nullable, so an unset value is null, not zero; the same holds for
        /// IntegerValue and BoolValue.
        /// </summary>
        decimal? DecimalValue { get; set; }
        bool? BoolValue { get; set; }
        /// <summary>
        /// ParentId is nullable; null means the setting has no parent.
        /// </summary>
        int? ParentId { get; set; }
}
}
