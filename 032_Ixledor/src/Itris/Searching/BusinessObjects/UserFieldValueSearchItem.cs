using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.Searching.BusinessObjects
{
    /// <summary>
    /// Builds a SQL fragment that tests one user-field value against the column matching its data
    /// type.
    /// </summary>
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
        public ItrisDataType DataType { get; set; }


        private string SearchOptionText
        {
            get
            {
                switch (TextSearchOption)
                {
                    case SearchTestOption.Between:
                        {
                            // Numeric and date values go in unquoted by CheckString, and only
                            // String values get quotes around them.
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
                            // The LIKE cases quote the value themselves and skip CheckString, so
                            // it is not quoted twice.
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
                return null;
            }
        }

        private object CheckString(string value)
        {
            // DateTime, Date and Time values are already quoted by GetValueStringFromObject, so
            // only String is wrapped here.
            if (DataType == ItrisDataType.String)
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
                    case ItrisDataType.Decimal:
                        {
                            return "DecimalValue";
                        }
                    case ItrisDataType.Int:
                        {
                            return "IntegerValue";
                        }
                    case ItrisDataType.Bool:
                        {
                            return "BoolValue";
                        }
                    case ItrisDataType.DateTime:
                        {
                            return "DateTimeValue";
                        }
                    case ItrisDataType.String:
                        {
                            return "StringValue";
                        }
                    case ItrisDataType.Text:
                        {
                            return "TextValue";
                        }
                    case ItrisDataType.Date:
                        {
                            return "DateValue";
                        }
                    case ItrisDataType.Time:
                        {
                            return "TimeValue";
                        }
                    case ItrisDataType.Record:
                        {
                            return "AssociatedRecordId";
                        }
                    default:
                        {
                            // Unknown data types throw here, before any SQL is built.
                            throw new ArgumentOutOfRangeException();
                        }
                }
            }
        }

        public string SqlLine()
        {
            // Ids of zero or below are rejected, as they cannot refer to a stored field.
            if (UserFieldId <= 0) throw new InvalidDataException("UserFieldId must have a value for object UserFieldValueSearchItem!");
            if (string.IsNullOrEmpty(FieldName)) throw new InvalidDataException("FieldName must have a value for object UserFieldValueSearchItem!");
            // Produces e.g. "ufv.UserFieldId = 12 AND IntegerValue > 5". The "ufv" alias must
            // exist in the surrounding query.
            return string.Format("ufv.UserFieldId = {0} AND {1} {2}", UserFieldId.ToString(CultureInfo.InvariantCulture), FieldName, SearchOptionText);
        }

        private string GetValueStringFromObject(object obj)
        {
            switch (DataType)
            {
                case ItrisDataType.Decimal:
                    {
                        // A value of another boxed type gives a null decimal, whose ToString is an
                        // empty string.
                        return (obj as decimal?).ToString();
                    }
                case ItrisDataType.Int:
                    {
                        return (obj as int?).ToString();
                    }
                case ItrisDataType.Bool:
                    {
                        // Bools become 1 or 0. A null or non-bool value throws.
                        return ((bool)obj ? 1 : 0).ToString(CultureInfo.InvariantCulture);
                    }
                case ItrisDataType.DateTime:
                    {
                        // Dates use the yyyyMMdd format, so they do not depend on the culture of
                        // the server.
                        return string.Format("'{0}'", ((DateTime)obj).ToString("yyyyMMdd HH:mm"));
                    }
                case ItrisDataType.String:
                    {
                        // Doubles the single quotes so the value can sit inside a quoted SQL
                        // string.
                        return string.Format("{0}", ((string)obj).Replace("'", "''"));
                    }
                case ItrisDataType.Text:
                    {
                        throw new NotImplementedException("ItrisDataType.Text in UserFieldValueSearchItem is not available yet");
                    }
                case ItrisDataType.Date:
                    {
                        return string.Format("'{0}'", ((DateTime)obj).ToString("yyyyMMdd"));
                    }
                case ItrisDataType.Time:
                    {
                        return string.Format("'{0}'", Convert.ToString(obj, CultureInfo.InvariantCulture).Replace("'", "''"));
                    }
                case ItrisDataType.Record:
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
