using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Settings;
using System;

namespace Ixledor.Dramevio.Interfaces.Settings.BusinessObjects
{
    public interface ISetting : ICommonBusinessObject
    {
            SettingType SettingType { get; set; }
        DramevioTableId? TableId { get; set; }
        /// <summary>
        /// RecordId, TableId and ParentId are nullable so a setting can be stored without being
        /// tied to a record.
        /// </summary>
        int? RecordId { get; set; }
        int SettingId { get; set; }
        DramevioDataType DataType { get; set; }
        DateTime? DateTimeValue { get; set; }
        DateTime? DateValue { get; set; }
        TimeSpan? TimeValue { get; set; }
        string StringValue { get; set; }
        int? IntegerValue { get; set; }
        decimal? DecimalValue { get; set; }
        bool? BoolValue { get; set; }
        int? ParentId { get; set; }
        /// <summary>
        /// Display text for the current DataType; an empty or unknown type gives an empty string
        /// instead of throwing.
        /// </summary>
        string FormattedValueString { get; }
        DateTime? EndDateValue { get; set; }
        string TextValue { get; set; }
        /// <summary>
        /// Falls back to the creation time when there is no modification time, and is null if
        /// neither is set.
        /// </summary>
        DateTime? LastAuditDateTime { get; }
}
}
