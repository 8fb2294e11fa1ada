using System;

namespace Ixledor.Dramevio.Lib.Settings
{
    /// <summary>
    /// Serializable so the rule type can be stored with the setting record.
    /// </summary>
    [Serializable()]
    public enum MandatoryFieldRuleType
    {
        /// <summary>
        /// Zero is Undefined, so an unset rule applies no check.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// The field(s) affected by the setting record will be required in the
        /// relevant cases.
        /// </summary>
        IsRequired = 1,

        /// <summary>
        /// The field(s) will not allow entry of a value below the
        /// RatePerHour value.
        /// </summary>
        MinimumValue = 2,

        /// <summary>
        /// The field(s) will not allow entry of a value above the
        /// RatePerHour value.
        /// </summary>
        MaximumValue = 3,

        /// <summary>
        /// The field(s) will not allow entry of a value outside of the floor
        /// to ceiling values.
        /// </summary>
        RangeValue = 4,

        /// <summary>
        /// The field's value will not be saved unless it is at the length
        /// required.
        /// </summary>
        MinimumLength = 5,

        /// <summary>
        /// The field's value will not be accepted if too long.
        /// </summary>
        MaximumLength = 6,

        /// <summary>
        /// The field entered must be between it's Floor and Ceiling.
        /// </summary>
        RangeLength = 7,

        /// <summary>
        /// The field entered can only equal one of the options in the ListValues xml property.
        /// </summary>
        ListValue = 8,
    }
}
