/*
 * Decides whether a scheduled task is due, based on a time-of-day window, an optional repetition
 * interval, weekdays and a delay factor. IsTimeToRun picks a daily or weekday check by Type. Both
 * checks shift the current time back by the delay factor and require it to fall inside the
 * StartBoundary to EndBoundary window. They then fire once per day when there is no interval, or
 * once per interval otherwise. A Daily trigger with no explicit interval derives one from its
 * window on first read. The static Now adds an offset shared by every trigger.
 */
using System;
using Ixledor.Common.Interfaces.BusinessObjects.Task;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Types;
using Ixledor.Common.Lib.Enums.Task;

namespace Ixledor.Common.BusinessObjects.Task
{
    /// <summary>
    ///     Represent the trigger by which a scheduled operation/task occurs. The trigger
    ///     has a start boundary. It has an end boundary if repetition is enabled (IntervalRepetition).
    /// </summary>
    public class Trigger : ITrigger
    {
        #region Fields
        private TimeSpan? _startBoundary;
        private TimeSpan? _endBoundary;
        private TimeSpan? _intervalRepetition;
        #endregion

        #region Properties
        public bool Enabled { get; set; }

        public bool IsPriority { get; set; }

        public TimeSpan? StartBoundary
        {
            get => _startBoundary;
            set
            {
                // Only times of day below 24 hours are accepted. Null passes, because a lifted
                // comparison with null is false.
                _startBoundary = value;

                if (_startBoundary >= TimeSpan.FromDays(1))
                {
                    throw new ArgumentException("StartBoundary must be less than 24h");
                }
            }
        }

        public TimeSpan? EndBoundary
        {
            get => _endBoundary;
            set
            {
                _endBoundary = value;

                if (_endBoundary >= TimeSpan.FromDays(1))
                {
                    throw new ArgumentException("EndBoundary must be less than 24h");
                }
            }
        }

        public TimeSpan? IntervalRepetition
        {
            get
            {
                // Only a Daily trigger gets a derived interval. For other types the value stays
                // null and the getter returns null.
                if (!_intervalRepetition.HasValue)
                {
                    CalculateAutoRepetition();
                }

                return _intervalRepetition;
            }
            set => _intervalRepetition = value;
        }

        public DaysOfWeek DaysOfWeek { get; set; }

        public double? IntervalDelayFactor { get; set; }

        public TaskTriggerType Type { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        ///     Return true if an operation/task currently need to run, otherwise false.
        /// </summary>
        public bool IsTimeToRun(DateTime? lastRun)
        {
            // A disabled trigger is never due. The overload that takes an explicit time also
            // checks Enabled inside each type's handler.
            return Enabled && IsTimeToRun(lastRun, Now);
        }

        /// <summary>
        ///     Return true if the task need to run, specifying the current date, otherwise false.
        /// </summary>
        public bool IsTimeToRun(DateTime? lastRun, DateTime current)
        {
            // Trigger types other than Daily and EverySpecificDays are never due.
            return Type switch
            {
                TaskTriggerType.Daily => IsTimeToRunForTriggerDaily(lastRun, current),
                TaskTriggerType.EverySpecificDays => IsTimeToRunForTriggerWeekly(lastRun, current),
                _ => false,
            };
        }

        #region ToString
        /// <summary>
        ///     Return a string representation of the operation/task, by its properties.
        /// </summary>
        public override string ToString()
        {
            // Reading IntervalRepetition here may derive it. For example, Daily with start 22:00,
            // end 02:00 and no explicit interval gives "Schedule: Daily (start: 22:00 - end:
            // 02:00) every 20:00".
            return Type switch
            {
                TaskTriggerType.Daily or TaskTriggerType.EverySpecificDays =>
                    $"Schedule: {(Type == TaskTriggerType.Daily ? "Daily" : "Weekly")} {(StartBoundary.HasValue ? $"(start: {StartBoundary.Value:hh\\:mm} - " : string.Empty)}{(EndBoundary.HasValue ? $"end: {EndBoundary.Value:hh\\:mm})" : string.Empty)}{(IntervalRepetition.HasValue ? $" every {IntervalRepetition.Value:hh\\:mm}" : string.Empty)}{(Type == TaskTriggerType.EverySpecificDays ? $", day(s): {DaysOfWeek}" : string.Empty)}",
                _ => base.ToString(),
            };
        }
        #endregion
        #endregion

        #region Private Methods
        private DateTime ApplyDelayFactor(DateTime current)
        {
            if (IntervalDelayFactor.HasValue && IntervalRepetition.HasValue)
            {
                // Moves the current time back by the factor times the interval. For example,
                // factor 0.5 with a 60-minute interval checks as if it were 30 minutes earlier. A
                // negative factor moves the time forward.
                current = current.AddMinutes((IntervalRepetition.Value.TotalMinutes * -IntervalDelayFactor.Value));
            }

            return current;
        }

        private void CalculateAutoRepetition()
        {
            // Triggers other than Daily keep a null interval.
            if (Type != TaskTriggerType.Daily)
            {
                return;
            }

            // Without both boundaries, the default is one run per 24 hours.
            _intervalRepetition = TimeSpan.FromHours(24);
            if (StartBoundary == null || EndBoundary == null)
            {
                return;
            }

            // For a window within one day, the interval is 24 hours minus the window length. For
            // example, 08:00 to 10:00 gives 22 hours, so a run at 08:00 next becomes due at 06:00,
            // which lies outside the window; in effect it runs once per window.
            if (StartBoundary < EndBoundary)
            {
                _intervalRepetition -= (EndBoundary - StartBoundary);
                return;
            }

            // For a window crossing midnight, the length is 24 hours plus End minus Start. For
            // example, 22:00 to 02:00 is 4 hours, which gives a 20-hour interval.
            _intervalRepetition -= (TimeSpan.FromHours(24) + EndBoundary - StartBoundary);
        }

        private bool IsTimeToRunForTriggerDaily(DateTime? lastRun, DateTime current)
        {
            // The delay shift is applied before lastRun is defaulted, so the default uses the day
            // before the shifted date.
            current = ApplyDelayFactor(current);

            // With no previous run, the last run is taken as yesterday at midnight. The first
            // check is then due as soon as the time is inside the window, whether or not an
            // interval applies.
            lastRun ??= current.Date.AddDays(-1);

            if (!Enabled)
            {
                return false;
            }

            // Checks the shifted time against the window, with both ends included.
            bool isCurrentTimeWithinRange = new RangeTimes(StartBoundary, EndBoundary).IsOverlapClosed(current);
            if (!isCurrentTimeWithinRange)
            {
                return false;
            }

            // Without an interval, the task runs once per calendar day: it is due when the last
            // run fell on an earlier date.
            if (IntervalRepetition == null && lastRun.Value.Date < current.Date)
            {
                return true;
            }

            // With an interval, the task is due once lastRun plus the interval has passed. For
            // example, a run at 08:00 with a 22-hour interval is due from 06:00 the next day,
            // provided that time lies inside the window.
            return IntervalRepetition == null ? false : lastRun + IntervalRepetition <= current;
        }

        private bool IsTimeToRunForTriggerWeekly(DateTime? lastRun, DateTime current)
        {
            current = ApplyDelayFactor(current);

            lastRun ??= current.Date.AddDays(-1);

            if (!Enabled)
            {
                return false;
            }

            // The weekday filter comes first, so a day not in DaysOfWeek is never due, whatever
            // the time.
            bool isTodayWithinDays = current.IsDaysOfWeek(DaysOfWeek);
            if (!isTodayWithinDays)
            {
                return false;
            }

            bool isCurrentTimeWithinRange = new RangeTimes(StartBoundary, EndBoundary).IsOverlapClosed(current);
            if (!isCurrentTimeWithinRange)
            {
                return false;
            }

            // For this type the interval is never derived, so unless one is set explicitly the
            // task runs once on each matching day.
            if (IntervalRepetition == null && lastRun.Value.Date < current.Date)
            {
                return true;
            }

            return IntervalRepetition == null ? false : lastRun + IntervalRepetition <= current;
        }
        #endregion

        #region Static Properties and Methods
        public static DateTime Now
        {
            // Now is the system clock plus a shared offset. Setting Now stores the difference from
            // the system clock, so every Trigger sees the shifted time.
            get => DateTime.Now + TimeSpanFromNow;
            set => TimeSpanFromNow = value - DateTime.Now;
        }

        /// <summary>
        /// This is zero until set, which leaves Now equal to DateTime.Now.
        /// </summary>
        public static TimeSpan TimeSpanFromNow { get; set; }
        #endregion
    }
}
