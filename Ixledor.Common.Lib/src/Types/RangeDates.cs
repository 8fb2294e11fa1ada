/*
 * Models a date-time period whose ends may each be missing; a missing Start reads as
 * DateTime.MinValue and a missing End as DateTime.MaxValue through StartDefault and EndDefault.
 * Most checks, equality and formatting go through these defaults. Point tests compare a nullable
 * value against them, and the range tests are built from the point tests. The splitting methods
 * turn a range into lists of dates or of daily sub-ranges.
 */
using Ixledor.Common.Lib.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Common.Lib.Types
{
    public struct RangeDates
    {
        #region CTOR
        public RangeDates(DateTime? start, DateTime? end)
            : this()
        {
            Start = start;
            End = end;
        }
        #endregion //CTOR

        #region GetSet
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public DateTime StartDefault => Start ?? DateTime.MinValue;
        public DateTime EndDefault => End ?? DateTime.MaxValue;
        public bool HaveAnyValue => Start.HasValue || End.HasValue;
        public bool BothHaveValue => Start.HasValue && End.HasValue;
        public bool BothHaveNoValue => !Start.HasValue && !End.HasValue;
        public TimeSpan Difference
        {
            get
            {
                // Zero unless both ends are set; for example, 1 Jan 00:00 to 3 Jan 12:00 gives 2
                // days 12 hours.
                if (!BothHaveValue) return TimeSpan.Zero;
                return EndDefault - StartDefault;
            }
        }
        #endregion //GetSet

        #region Methods
        /// <summary>
        /// Controleer of een andere tijdsperiode binnen deze valt.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public bool IsBetweenOpen(RangeDates range)
        {
            // A null end in the other range makes its point test false, so a range with an open
            // end is never counted as inside.
            return IsOverlapOpen(range.Start) && IsOverlapOpen(range.End);
        }
        /// <summary>
        /// Controleer of een andere tijdsperiode binnen deze valt.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public bool IsBetweenClosed(RangeDates range)
        {
            return IsOverlapClosed(range.Start) && IsOverlapClosed(range.End);
        }
        /// <summary>
        /// Controleer of deze tijdsperiode overlapt met een andere.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public bool IsOverlapOpen(RangeDates range)
        {
            // The other range overlaps when either of its ends lies strictly inside this one, or
            // when it encloses this one, measured on defaults. An equal range counts through the
            // enclosure test.
            return IsOverlapOpen(range.Start) || IsOverlapOpen(range.End) || (range.StartDefault <= StartDefault && range.EndDefault >= EndDefault);
        }
        /// <summary>
        /// Controleer of deze tijdsperiode overlapt met een andere.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public bool IsOverlapClosed(RangeDates range)
        {
            return IsOverlapClosed(range.Start) || IsOverlapClosed(range.End) || (range.StartDefault <= StartDefault && range.EndDefault >= EndDefault);
        }
        /// <summary>
        /// Controleer of deze range overlapt met de test (open, dus grenzen niet inbegrepen)
        /// </summary>
        /// <param name="test"></param>
        /// <returns></returns>
        public bool IsOverlapOpen(DateTime? test)
        {
            // A lifted comparison with a null test is false, so a missing date never overlaps.
            return StartDefault < test && EndDefault > test;
        }
        /// <summary>
        /// Controleer of deze range overlapt met de test (closed, grenzen ingebegrepen)
        /// </summary>
        /// <param name="test"></param>
        /// <returns></returns>
        public bool IsOverlapClosed(DateTime? test)
        {
            return StartDefault <= test && EndDefault >= test;
        }
        public bool IsValid()
        {
            // Equal ends are invalid. A range with both ends missing is valid, since MinValue is
            // less than MaxValue.
            return StartDefault < EndDefault;
        }
        public RangeDates ExtendNext()
        {
            if (!Start.HasValue || !End.HasValue)
                throw new NotSupportedException("It is not possible extend.");

            var tomorrow = End.Value.AddDays(1);
            // The new range starts the day after End and keeps the same length; 1 Jan to 10 Jan
            // becomes 11 Jan to 20 Jan.
            return new RangeDates(tomorrow, tomorrow.Add(End.Value - Start.Value));
        }
        public RangeDates ExtendPrevious()
        {
            if (!Start.HasValue || !End.HasValue)
                throw new NotSupportedException("It is not possible extend.");

            DateTime yesterday = Start.Value.AddDays(-1);
            // Mirrors ExtendNext; 1 Jan to 10 Jan becomes 22 Dec to 31 Dec.
            return new RangeDates(yesterday.Add(-(End.Value - Start.Value)), yesterday);
        }
        #endregion //Methods

        #region Overrides
        public static bool operator ==(RangeDates range1, RangeDates range2)
        {
            // Compared on defaults, so a missing Start equals an explicit DateTime.MinValue.
            return range1.StartDefault == range2.StartDefault && range1.EndDefault == range2.EndDefault;
        }
        public static bool operator !=(RangeDates range1, RangeDates range2)
        {
            return !(range1 == range2);
        }
        public override bool Equals(object obj)
        {
            return (obj is RangeDates) && this == (RangeDates)obj;
        }
        public override int GetHashCode()
        {
            // Hashes the same default-based text that equality compares, so equal ranges hash
            // alike.
            return ToString().GetHashCode();
        }
        public override string ToString()
        {
            return $"{StartDefault} - {EndDefault}";
        }
        #endregion //Overrides

        #region API
        public string ToFriendyDurationString()
        {
            return (EndDefault - StartDefault).ToFriendyString(false);
        }
        public IList<DateTime> SplitBy(Func<DateTime, DateTime> funcIncrement)
        {
            if (Start == null) throw new NullReferenceException(nameof(Start));
            if (End == null) throw new NullReferenceException(nameof(End));

            var result = new List<DateTime>();
            // Both ends are included, and a null increment steps by one month. The increment must
            // move the date forward, or the loop does not end. For example, SplitByDay over 1 Jan
            // to 3 Jan gives 1, 2 and 3 Jan.
            for (var date = Start.Value; date <= End.Value; date = funcIncrement != null ? funcIncrement(date) : date.AddMonths(1))
            {
                result.Add(date);
            }
            return result;
        }

        public IList<DateTime> SplitByDay()
        {
            return SplitBy(d => d.AddDays(1));
        }

        public IList<DateTime> SplitByMonth()
        {
            return SplitBy(d => d.AddMonths(1));
        }

        public IList<DateTime> SplitByYear()
        {
            return SplitBy(d => d.AddYears(1));
        }

        public ICollection<RangeDates> SplitDates()
        {
            var result = new List<RangeDates>();
            var start = StartDefault;
            
            // An end time of day at or before the start time makes each piece run past midnight.
            // The two loops split these: the first adds each day from start up to 23:59, and the
            // second adds each following day from midnight to the end time.
            if (EndDefault.TimeOfDay <= StartDefault.TimeOfDay)
            {
                while (start.Date < EndDefault.Date)
                {
                    // For 1 Jan 22:00 to 3 Jan 06:00, this loop adds 1 Jan and 2 Jan, each from
                    // 22:00 to 23:59.
                    var end = start.Date + new TimeSpan(23, 59, 0);
                    result.Add(new RangeDates(start, end));
                    start = start.AddDays(1);
                }

                start = StartDefault.Date;
                start = start.AddDays(1);
                while (start.Date <= EndDefault.Date)
                {
                    // The same example adds 2 Jan and 3 Jan, each from 00:00 to 06:00.
                    var end = start.Date + EndDefault.TimeOfDay;
                    result.Add(new RangeDates(start, end));
                    start = start.AddDays(1);
                }
            }
            else
            {
                while (start.Date <= EndDefault.Date)
                {
                    // Each day from the start date to the end date keeps the start's time of day
                    // and ends at the end's time of day. For example, 1 Jan 08:00 to 2 Jan 17:00
                    // gives two 08:00 to 17:00 pieces.
                    var end = start.Date + EndDefault.TimeOfDay;
                    result.Add(new RangeDates(start, end));
                    start = start.AddDays(1);
                }
            }

            // The first branch fills its two loops one after the other, so sorting puts the
            // evening and morning pieces back in date order.
            result = result.OrderBy(rd => rd.StartDefault).ToList();
            return result;
        }
        #endregion //API

    }
}
