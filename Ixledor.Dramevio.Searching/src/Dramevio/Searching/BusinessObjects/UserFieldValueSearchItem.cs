/*
 * Describes one condition on a user field value and renders it as a SQL fragment. SqlLine checks
 * UserFieldId, picks a column through FieldName according to DataType, and appends
 * SearchOptionText. That text formats LowerValue, and UpperValue for Between, through
 * GetValueStringFromObject, and CheckString quotes String values. DataType therefore drives both
 * the column and the literal format. An unlisted type throws ArgumentOutOfRangeException, and Text
 * throws NotImplementedException once a value is formatted. The values are untyped objects, so
 * each format step converts or casts to the type that DataType names.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    [Serializable]
    [Obsolete("Was an idea but not replaced")]
    public class UserFieldValueSearchItem
    {

        [XmlElement("UserFieldId")]
        public int UserFieldId { get; set; }

        [XmlElement("TextSearchOption")]
        public SearchTestOption TextSearchOption { get; set; }

        [XmlElement("LowerValue")]
        public object LowerValue { get; set; }

        [XmlElement("UpperValue")]
        public object UpperValue { get; set; }

        [XmlElement("DataType")]
        public DramevioDataType DataType { get; set; }


        private string SearchOptionText
        {
            get
            {
                switch (TextSearchOption)
                {
                    case SearchTestOption.Between:
                        {
                            // Example: DataType Int, LowerValue 1, UpperValue 9 gives "BETWEEN 1
                            // AND 9"; only Between reads UpperValue.
                            return string.Format("BETWEEN {0} AND {1}", CheckString(GetValueStringFromObject(LowerValue)), CheckString(GetValueStringFromObject(UpperValue)));
                        }
                    case SearchTestOption.GreaterThan:
                        {
                            return string.Format("> {0}", CheckString(GetValueStringFromObject(LowerValue)));
                        }
                    case SearchTestOption.LessThan:
                        {
                            return string.Format("< {0}", CheckString(GetValueStringFromObject(LowerValue)));
                        }
                    case SearchTestOption.StartsWith:
                        {
                            // The LIKE forms supply their own quotes and skip CheckString, so a
                            // String value is not quoted twice.
                            return string.Format("LIKE '{0}%'", GetValueStringFromObject(LowerValue));
                        }
                    case SearchTestOption.EndsWith:
                        {
                            return string.Format("LIKE '%{0}'", GetValueStringFromObject(LowerValue));
                        }
                    case SearchTestOption.Contains:
                        {
                            return string.Format("LIKE '%{0}%'", GetValueStringFromObject(LowerValue));
                        }
                    case SearchTestOption.Equals:
                        {
                            return string.Format("= {0}", CheckString(GetValueStringFromObject(LowerValue)));
                        }
                }
                // An unlisted option gives null, which string.Format in SqlLine renders as empty,
                // leaving the fragment ending after the column name.
                return null;
            }
        }

        private object CheckString(string value)
        {
            // Only String is quoted here, because DateTime, Date and Time already come back quoted
            // from GetValueStringFromObject.
            if (DataType == DramevioDataType.String)
            {
                return string.Format("'{0}'", value);
            }
            return value;
        }

        private string FieldName
        {
            get
            {
                switch (DataType)
                {
                    case DramevioDataType.Decimal:
                        {
                            return "DecimalValue";
                        }
                    case DramevioDataType.Int:
                        {
                            return "IntegerValue";
                        }
                    case DramevioDataType.Bool:
                        {
                            return "BoolValue";
                        }
                    case DramevioDataType.DateTime:
                        {
                            return "DateTimeValue";
                        }
                    case DramevioDataType.String:
                        {
                            return "StringValue";
                        }
                    case DramevioDataType.Text:
                        {
                            return "TextValue";
                        }
                    case DramevioDataType.Date:
                        {
                            return "DateValue";
                        }
                    case DramevioDataType.Time:
                        {
                            return "TimeValue";
                        }
                    case DramevioDataType.Record:
                        {
                            return "AssociatedRecordId";
                        }
                    default:
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                }
            }
        }

        public string SqlLine()
        {
            // A zero or negative id throws InvalidDataException before anything is built;
            // FieldName is evaluated next and throws for an unlisted DataType.
            if (UserFieldId <= 0) throw new InvalidDataException("UserFieldId must have a value for object UserFieldValueSearchItem!");
            if (string.IsNullOrEmpty(FieldName)) throw new InvalidDataException("FieldName must have a value for object UserFieldValueSearchItem!");
            // Example: UserFieldId 7, DataType Int, GreaterThan, LowerValue 10 gives
            // "ufv.UserFieldId = 7 AND IntegerValue > 10".
            return string.Format("ufv.UserFieldId = {0} AND {1} {2}", UserFieldId.ToString(CultureInfo.InvariantCulture), FieldName, SearchOptionText);
        }

        private string GetValueStringFromObject(object obj)
        {
            switch (DataType)
            {
                case DramevioDataType.Decimal:
                    {
                        // A value that is not a decimal, such as a boxed int, becomes null through
                        // the as-cast, and Convert.ToString then returns an empty string.
                        return Convert.ToString(obj as decimal?, CultureInfo.InvariantCulture);
                    }
                case DramevioDataType.Int:
                    {
                        // A null or non-int value turns into an empty string, because ToString on
                        // an empty nullable returns "".
                        return (obj as int?).ToString();
                    }
                case DramevioDataType.Bool:
                    {
                        // A direct cast, so a null or non-bool value throws; true becomes 1 and
                        // false becomes 0.
                        return ((bool)obj ? 1 : 0).ToString(CultureInfo.InvariantCulture);
                    }
                case DramevioDataType.DateTime:
                    {
                        // The format keeps hours and minutes but drops seconds, and the result is
                        // already wrapped in single quotes.
                        return string.Format("'{0}'", ((DateTime)obj).ToString("yyyyMMdd HH:mm"));
                    }
                case DramevioDataType.String:
                    {
                        // Each single quote is doubled, so it's becomes it''s, and CheckString or
                        // the LIKE pattern then adds the outer quotes.
                        return string.Format("{0}", ((string)obj).Replace("'", "''"));
                    }
                case DramevioDataType.Text:
                    {
                        throw new NotImplementedException("DramevioDataType.Text in UserFieldValueSearchItem is not available yet");
                    }
                case DramevioDataType.Date:
                    {
                        return string.Format("'{0}'", ((DateTime)obj).ToString("yyyyMMdd"));
                    }
                case DramevioDataType.Time:
                    {
                        // Any object is accepted here: it is converted with the invariant culture,
                        // its single quotes are doubled, and the result is wrapped in quotes.
                        return string.Format("'{0}'", Convert.ToString(obj, CultureInfo.InvariantCulture).Replace("'", "''"));
                    }
                case DramevioDataType.Record:
                    {
                        return (obj as int?).ToString();
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException();
                    }
            }

        }
    }
}
