using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects
{
    public interface IUserFieldListValueDto : ICommonDataTransferObject
    {
            int UserFieldId { get; set; }
        DateTime? DateTimeValue { get; set; }
        DateTime? DateValue { get; set; }
        decimal? DecimalValue { get; set; }
        int? IntegerValue { get; set; }
        string TextValue { get; set; }
        string StringValue { get; set; }
        bool IsDefault { get; set; }
        /// <summary>
        /// Used to decide whether choosing this option is compliant.
        /// </summary>
        bool IsCompliant { get; set; }
        int DisplayOrder { get; set; }
        DateTime? EndDateValue { get; set; }
}
}
