/*
 * Holds one value whose type is picked at run time, with DataType choosing which of several typed
 * nullable properties is the live one. The Value property routes reads and writes through DataType
 * to that property, converting loosely typed input on the way in. FormattedValueString turns the
 * same property into display text, using BooleanTrueText, BooleanFalseText and the shared short
 * date format. Every typed setter raises ValueChanged, so writes made through Value or ClearValue
 * also reach subscribers. DataType must be set before Value is used, because a type with no case
 * there throws.
 */
using System;
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects
{
    [DataContract]
    public abstract class MultiValue : CommonBusinessObject, IMultiValue
    {
        /// <summary>
        /// Thrown by both the getter and the setter of Value when DataType has no case of its own
        /// there.
        /// </summary>
        private const string InvalidDataTypeMessage = "DataType for Value in MultiValue is not valid or set!";

        /// <summary>
        /// Backing fields that let each typed property's setter raise ValueChanged after storing
        /// its value.
        /// </summary>
        private string _stringValue;
        private string _textValue;
        private DateTime? _dateTimeValue;
        private int? _integerValue;
        private decimal? _decimalValue;
        private bool? _boolValue;
        private TimeSpan? _timeValue;
        private DateTime? _endDateValue;
        private DateTime? _dateValue;
        private DateTime? _dateTime;

        /// <summary>
        /// Raised after every assignment to a typed value property, even when the new value equals
        /// the old one; DataType, the associated-record properties and the Boolean texts never
        /// raise it.
        /// </summary>
        public event EventHandler ValueChanged;

        private void OnValueChanged()
        {
            // With no subscribers the null-conditional call does nothing.
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Selects which typed property Value and FormattedValueString read and write; changing it
        /// neither moves nor clears the value already stored.
        /// </summary>
        [DataMember(Name = "DataType")]
        public DramevioDataType DataType { get; set; }

        [DataMember(Name = "DateTimeValue")]
        public DateTime? DateTimeValue
        {
            get
            {
                return _dateTimeValue;
            }

            set
            {
                _dateTimeValue = value;
                OnValueChanged();
            }
        }

        [DataMember(Name = "DateTime")]
        public DateTime? DateTime
        {
            get
            {
                return _dateTime;
            }

            set
            {
                _dateTime = value;
                OnValueChanged();
            }
        }

        [DataMember(Name = "EndDateValue")]
        public DateTime? EndDateValue
        {
            get
            {
                return _endDateValue;
            }

            set
            {
                _endDateValue = value;
                OnValueChanged();
            }
        }

        [DataMember(Name = "DateValue")]
        public DateTime? DateValue
        {
            get
            {
                return _dateValue;
            }

            set
            {
                _dateValue = value;
                OnValueChanged();
            }
        }

        [DataMember(Name = "TimeValue")]
        public TimeSpan? TimeValue
        {
            get
            {
                return _timeValue;
            }

            set
            {
                _timeValue = value;
                OnValueChanged();
            }
        }

        [DataMember(Name = "StringValue")]
        public string StringValue
        {
            get
            {
                return _stringValue;
            }

            set
            {
                _stringValue = value;
                OnValueChanged();
            }
        }

        [DataMember(Name = "IntegerValue")]
        public int? IntegerValue
        {
            get
            {
                return _integerValue;
            }

            set
            {
                _integerValue = value;
                OnValueChanged();
            }
        }

        [DataMember(Name = "DecimalValue")]
        public decimal? DecimalValue
        {
            get
            {
                return _decimalValue;
            }

            set
            {
                _decimalValue = value;
                OnValueChanged();
            }
        }

        [DataMember(Name = "BoolValue")]
        public bool? BoolValue
        {
            get
            {
                return _boolValue;
            }

            set
            {
                _boolValue = value;
                OnValueChanged();
            }
        }

        [DataMember(Name = "TextValue")]
        public string TextValue
        {
            get
            {
                return _textValue;
            }

            set
            {
                _textValue = value;
                OnValueChanged();
            }
        }

        [DataMember(Name = "AssociatedRecordId")]
        public int? AssociatedRecordId { get; set; }

        [DataMember(Name = "AssociatedTableId")]
        public DramevioTableId? AssociatedTableId { get; set; }

        /// <summary>
        /// This property and the next two carry no DataMember attribute, so they are not serialized
        /// and the caller must set them; FormattedValueString uses the two texts for Boolean
        /// values.
        /// </summary>
        public string BooleanTrueText { get; set; }

        public string BooleanFalseText { get; set; }

        public string AssociatedRecordName { get; set; }

        public object Value
        {
            get
            {
                // Date reads DateValue while Timestamp reads DateTimeValue; TextValue, TimeValue,
                // EndDateValue and DateTime are never returned through Value.
                switch (DataType)
                {
                    case DramevioDataType.Boolean:
                        return BoolValue;
                    case DramevioDataType.Date:
                        return DateValue;
                    case DramevioDataType.Decimal:
                        return DecimalValue;
                    case DramevioDataType.Integer:
                        return IntegerValue;
                    case DramevioDataType.NVarchar:
                        return StringValue;
                    case DramevioDataType.AssociatedText:
                        return AssociatedRecordName;
                    case DramevioDataType.Timestamp:
                        return DateTimeValue;
                    default:
                        throw new Exception(InvalidDataTypeMessage);
                }
            }

            set
            {
                // A null input is ignored, so Value can never clear a stored value; ClearValue
                // does that.
                if (value == null)
                {
                    return;
                }

                switch (DataType)
                {
                    case DramevioDataType.Boolean:
                        {
                            if (value is bool)
                            {
                                BoolValue = (bool?)value;
                            }
                            else
                            {
                                // Input that is not a bool is compared as text, so only a value
                                // printing as "1" gives true; for example int 1 gives true, while
                                // "0" or "yes" gives false.
                                BoolValue = value.ToString() == "1";
                            }

                            break;
                        }

                    case DramevioDataType.Date:
                        {
                            // Input of any other type is dropped with no change and no event.
                            if (value is DateTime)
                            {
                                DateTime date = (DateTime)value;
                                DateValue = date;
                            }

                            break;
                        }

                    case DramevioDataType.Decimal:
                        {
                            // Decimal and int inputs convert exactly; anything else, such as a
                            // double or a string, goes through ToString and decimal.Parse under
                            // the current culture, so "12.50" gives 12.50 where the dot is the
                            // decimal separator.
                            if (value is decimal || value is int)
                            {
                                DecimalValue = Convert.ToDecimal(value);
                            }
                            else
                            {
                                try
                                {
                                    // A parse failure is swallowed, leaving DecimalValue at its
                                    // previous value and raising no event.
                                    DecimalValue = decimal.Parse(value.ToString());
                                }
                                catch (Exception)
                                {
                                }
                            }

                            break;
                        }

                    case DramevioDataType.Integer:
                        {
                            if (value is int)
                            {
                                IntegerValue = (int?)value;
                            }
                            else
                            {
                                try
                                {
                                    // A long 7 prints as "7" and parses to 7; text such as "7.5"
                                    // or a number outside the int range fails and keeps the prior
                                    // value.
                                    IntegerValue = int.Parse(value.ToString());
                                }
                                catch (Exception)
                                {
                                }
                            }

                            break;
                        }

                    case DramevioDataType.NVarchar:
                        {
                            // The cast throws InvalidCastException for any input that is not a
                            // string, such as an int.
                            StringValue = (string)value;
                            break;
                        }

                    case DramevioDataType.Timestamp:
                        {
                            if (value is DateTime)
                            {
                                DateTimeValue = (DateTime?)value;
                            }

                            break;
                        }

                    default:
                        throw new Exception(InvalidDataTypeMessage);
                }
            }
        }

        public string FormattedValueString
        {
            get
            {
                switch (DataType)
                {
                    case DramevioDataType.Boolean:
                        // Null and false both give BooleanFalseText.
                        return (BoolValue == true) ? BooleanTrueText : BooleanFalseText;
                    case DramevioDataType.Date:
                        return DateValue.HasValue ? DateValue.ToString(DateTimeHelper.DefaultShortDateFormat) : string.Empty;
                    case DramevioDataType.Decimal:
                        // The format groups thousands and rounds to at most two decimals without
                        // trailing zeros; with comma grouping and a dot decimal separator,
                        // 1234.567 gives "1,234.57" and 2.50 gives "2.5".
                        return DecimalValue.HasValue ? DecimalValue.Value.ToString("#,0.##") : string.Empty;
                    case DramevioDataType.Integer:
                        return IntegerValue.HasValue ? IntegerValue.ToString() : string.Empty;
                    case DramevioDataType.NVarchar:
                        return StringValue;
                    case DramevioDataType.Timestamp:
                        // A Timestamp is shown as a range from DateValue to EndDateValue, filled
                        // into the localized "Language.Message.To" template; if either end is
                        // missing the result is empty.
                        if (DateValue.HasValue && EndDateValue.HasValue)
                        {
                            return string.Format(LangManager.FindLanguage("Language.Message.To"), DateValue.Value.ToString(DateTimeHelper.DefaultShortDateFormat), EndDateValue.Value.ToString(DateTimeHelper.DefaultShortDateFormat));
                        }

                        return string.Empty;
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Strings are reset to empty rather than null, and each of the nine assignments raises
        /// ValueChanged on its own; DataType and the associated-record fields keep their values.
        /// </summary>
        public void ClearValue()
        {
            BoolValue = null;
            DateTimeValue = null;
            EndDateValue = null;
            DateValue = null;
            TimeValue = null;
            DecimalValue = null;
            IntegerValue = null;
            StringValue = string.Empty;
            TextValue = string.Empty;
        }
    }
}
