using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects
{
    public interface IUserFieldListValue : ICommonBusinessObject
    {
            int UserFieldId { get; set; }
        DateTime? DateTimeValue { get; set; }
        DateTime? DateValue { get; set; }
        decimal? DecimalValue { get; set; }
        int? IntegerValue { get; set; }
        string TextValue { get; set; }
        string StringValue { get; set; }
        bool IsDefault { get; set; }
        bool IsCompliant { get; set; }
        /// <summary>
        /// Sort position of the option among the field's list values.
        /// </summary>
        int DisplayOrder { get; set; }
        DateTime? EndDateValue { get; set; }
        DramevioDataType DataType { get; set; }
        bool? BoolValue { get; set; }
        TimeSpan? TimeValue { get; set; }
}
}
