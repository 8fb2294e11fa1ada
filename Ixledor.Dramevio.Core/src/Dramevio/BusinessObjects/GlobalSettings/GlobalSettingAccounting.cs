/*
 * Holds the accounting part of the global settings: a fiscal year start as day and month bytes, a
 * fiscal start date, and a flag for requiring a rate accounting code. Each setter stores its value
 * and calls the base type's OnChanged. The DataMember names set the serialized names of the four
 * stored values.
 */
using System;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Helpers;

namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    [DataContract]
    public class GlobalSettingAccounting : BasePropertyChangedObject, IGlobalSettingAccounting
    {
        private byte _fiscalYearStartDay;
        private byte _fiscalYearStartMonth;
        private DateTime _fiscalStartDate;
        private bool _requiresRateAccountingCode;

        [DataMember(Name = "FiscalYearStartDay")]
        public byte FiscalYearStartDay
        {
            get { return _fiscalYearStartDay; }
            set
            {
                // Returning early on an equal value means OnChanged fires only when the value
                // really changes.
                if (_fiscalYearStartDay == value)
                    return;

                _fiscalYearStartDay = value;
                OnChanged();
            }
        }

        [DataMember(Name = "FiscalYearStartMonth")]
        public byte FiscalYearStartMonth
        {
            get { return _fiscalYearStartMonth; }
            set
            {
                if (_fiscalYearStartMonth == value)
                    return;

                _fiscalYearStartMonth = value;
                OnChanged();
            }
        }

        [DataMember(Name = "FiscalStartDate")]
        public DateTime FiscalStartDate
        {
            get { return _fiscalStartDate; }
            set
            {
                // This setter has no equality check, unlike the others here, so assigning the same
                // date still calls OnChanged.
                _fiscalStartDate = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Computed and not serialized. Each byte is checked against its own range alone, so day
        /// and month are never checked as a pair, and FiscalStartDate plays no part.
        /// </summary>
        public bool IsValid => RangeValueHelper.IsBetween(FiscalYearStartDay, 1, 31) && RangeValueHelper.IsBetween(FiscalYearStartMonth, 1, 12);

        [DataMember(Name = "RequiresRateAccountingCode")]
        public bool RequiresRateAccountingCode
        {
            get { return _requiresRateAccountingCode; }
            set
            {
                if (_requiresRateAccountingCode == value)
                    return;

                _requiresRateAccountingCode = value;
                OnChanged();
            }
        }
    }
}
