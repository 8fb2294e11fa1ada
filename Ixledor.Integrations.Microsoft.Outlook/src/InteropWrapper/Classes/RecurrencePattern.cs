/*
 * Exposes a recurrence pattern held in a COM object through the IRecurrencePattern interface.
 * Every property read and write goes straight to that object with nothing cached, so each get
 * reflects the object's current state. Enum-typed properties are converted to and from int at this
 * boundary. GetOccurrence hands the COM object it gets back to a new AppointmentItem that shares
 * this wrapper's Application.
 */
using System;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class RecurrencePattern : BaseObject, IRecurrencePattern
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the wrapper. The
        /// COM object and application go to BaseObject, whose ComObject and Application members the
        /// rest of the class reads.
        /// </summary>
        internal RecurrencePattern(object comObject, IApplication application) : base(comObject, application) {}

        public int DayOfMonth
        {
            get
            {
                return ComObject.DayOfMonth;
            }
            set
            {
                ComObject.DayOfMonth = value;
            }
        }

        /// <summary>
        /// The COM side stores the mask as an int. It is cast to OlDaysOfWeek on read and back to
        /// int on write, so any int passes through unchanged, even one that matches no named member
        /// or combination.
        /// </summary>
        public OlDaysOfWeek DayOfWeekMask
        {
            get
            {
                return (OlDaysOfWeek)ComObject.DayOfWeekMask;
            }
            set
            {
                ComObject.DayOfWeekMask = (int)value;
            }
        }

        public int Duration
        {
            get
            {
                return ComObject.Duration;
            }
            set
            {
                ComObject.Duration = value;
            }
        }

        public DateTime EndTime
        {
            get
            {
                return ComObject.EndTime;
            }
            set
            {
                ComObject.EndTime = value;
            }
        }

        public int Instance
        {
            get
            {
                return ComObject.Instance;
            }
            set
            {
                ComObject.Instance = value;
            }
        }

        public int Interval
        {
            get
            {
                return ComObject.Interval;
            }
            set
            {
                ComObject.Interval = value;
            }
        }

        public int MonthOfYear
        {
            get
            {
                return ComObject.MonthOfYear;
            }
            set
            {
                ComObject.MonthOfYear = value;
            }
        }

        public bool NoEndDate
        {
            get
            {
                return ComObject.NoEndDate;
            }
            set
            {
                ComObject.NoEndDate = value;
            }
        }

        public int Occurrences
        {
            get
            {
                return ComObject.Occurrences;
            }
            set
            {
                ComObject.Occurrences = value;
            }
        }

        public DateTime PatternEndDate
        {
            get
            {
                return ComObject.PatternEndDate;
            }
            set
            {
                ComObject.PatternEndDate = value;
            }
        }

        public DateTime PatternStartDate
        {
            get
            {
                return ComObject.PatternStartDate;
            }
            set
            {
                ComObject.PatternStartDate = value;
            }
        }

        /// <summary>
        /// This uses the same int-to-enum cast as DayOfWeekMask, so a value from the COM object
        /// that has no named OlRecurrenceType member is still returned as that enum type.
        /// </summary>
        public OlRecurrenceType RecurrenceType
        {
            get
            {
                return (OlRecurrenceType)ComObject.RecurrenceType;
            }
            set
            {
                ComObject.RecurrenceType = (int)value;
            }
        }

        public bool Regenerate
        {
            get
            {
                return ComObject.Regenerate;
            }
            set
            {
                ComObject.Regenerate = value;
            }
        }

        public DateTime StartTime
        {
            get
            {
                return ComObject.StartTime;
            }
            set
            {
                ComObject.StartTime = value;
            }
        }

        /// <summary>
        /// Asks the COM pattern for the occurrence at startDate and wraps the result in a new
        /// AppointmentItem. Each call builds a new wrapper, so two calls for the same date give two
        /// distinct wrapper objects. Nothing here catches a failure from the COM call, so it
        /// reaches the caller.
        /// </summary>
        public IAppointmentItem GetOccurrence(DateTime startDate)
        {
            return new AppointmentItem((object)ComObject.GetOccurrence(startDate), Application);
        }
    }
}
