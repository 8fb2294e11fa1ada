/*
 * Holds one setting as a type code, an id, an optional table and record target, a parent id and a
 * set of typed value slots, one for each kind of value. Only the byte DataType hints at which slot
 * is meant to be read.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;

    public partial class SettingDto : CommonDataTransferObject, ISettingDto
    {
        public byte SettingType
        {
            get;
            set;
        }

        public int SettingId
        {
            get;
            set;
        }

        /// <summary>
        /// RecordId and TableId are both nullable, so a setting can exist without a target record;
        /// this class does not require them to be set together.
        /// </summary>
        public Nullable<int> RecordId
        {
            get;
            set;
        }

        public Nullable<int> TableId
        {
            get;
            set;
        }

        /// <summary>
        /// DataType is a byte code; nothing here checks that the value property matching it is the
        /// one filled, or that the other value slots stay null.
        /// </summary>
        public byte DataType
        {
            get;
            set;
        }

        public Nullable<System.DateTime> DateTimeValue
        {
            get;
            set;
        }

        /// <summary>
        /// DateValue uses the same Nullable&lt;DateTime&gt; type as DateTimeValue, so nothing here
        /// strips a time part from it.
        /// </summary>
        public Nullable<System.DateTime> DateValue
        {
            get;
            set;
        }

        public Nullable<System.TimeSpan> TimeValue
        {
            get;
            set;
        }

        public string StringValue
        {
            get;
            set;
        }

        public Nullable<int> IntegerValue
        {
            get;
            set;
        }

        public Nullable<Decimal> DecimalValue
        {
            get;
            set;
        }

        public Nullable<bool> BoolValue
        {
            get;
            set;
        }

        public Nullable<int> ParentId
        {
            get;
            set;
        }
    }
}
