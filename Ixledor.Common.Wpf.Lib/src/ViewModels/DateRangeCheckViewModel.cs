/*
 * Edits a from/to date pair that lives on another object, reading and writing the two named
 * properties through ReflectionHelper instead of storing the dates itself. Each setter clamps its
 * value so the range cannot be inverted. The required flags say which ends must be filled, and
 * IsValid combines the ordering check with the required checks.
 */
using System;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;


namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    public class DateRangeCheckViewModel : BaseViewModel
    {
        private readonly object _item;
        private readonly string _fromDatePropertyName;
        private readonly string _toDatePropertyName;
        private bool _isFromDateRequired;
        private bool _isToDateRequired;


        public DateTime? DateFrom
        {
            get
            {
                return ReflectionHelper.GetDateTimeValue(_item, _fromDatePropertyName);
            }
            set
            {
                // A from-date later than the current to-date is stored as the to-date, which
                // leaves a zero-length range; a null on either side skips the clamp.
                if (DateTo != null && value != null && value > DateTo)
                {
                    value = DateTo;
                }
                ReflectionHelper.SetDateTimeValue(_item, _fromDatePropertyName, value);
                OnPropertyChanged("DateFrom");
            }
        }
        public DateTime? DateTo 
        {
            get
            {
                return ReflectionHelper.GetDateTimeValue(_item, _toDatePropertyName);
            }
            set
            {
                // Mirror of the DateFrom clamp: a to-date earlier than the from-date is raised to
                // the from-date.
                if(DateFrom != null && value != null && DateFrom > value)
                {
                    value = DateFrom;
                }
                ReflectionHelper.SetDateTimeValue(_item, _toDatePropertyName, value);
                OnPropertyChanged("DateTo");
            }
        }

        public bool IsFromDateRequired
        {
            get
            {
                return _isFromDateRequired;
            }
            set
            {
                _isFromDateRequired = value;
                OnPropertyChanged("IsFromDateRequired");
            }
        }
        public bool IsToDateRequired
        {
            get
            {
                return _isToDateRequired;
            }
            set
            {
                _isToDateRequired = value;
                OnPropertyChanged("IsToDateRequired");
            }
        }

        public bool IsValid
        {
            get
            {
                // A missing end is treated as unbounded through MinValue or MaxValue, so only the
                // required flags can reject nulls; for example, both dates null with neither
                // required is valid.
                if ((DateFrom ?? DateTime.MinValue) <= (DateTo ?? DateTime.MaxValue) &&
                    (!IsFromDateRequired || DateFrom != null) && (!IsToDateRequired || DateTo != null))
                {
                    return true;
                }
                return false;
            }
        }

        public DateRangeCheckViewModel(object item, string fromDatePropertyName, string toDatePropertyName)
        {
            _item = item;
            _fromDatePropertyName = fromDatePropertyName;
            _toDatePropertyName = toDatePropertyName;
        }
    }
}
