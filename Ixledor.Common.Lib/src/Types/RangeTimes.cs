using Ixledor.Common.Lib.Extensions;
using System;

namespace Ixledor.Common.Lib.Types
{
    /// <summary>
    /// A time-of-day range. An End earlier than Start means the range wraps past midnight.
    /// </summary>
    public struct RangeTimes
    {
        #region CTOR
        public RangeTimes(RangeDates range) : this(range.Start.ToTimeSpan(), range.End.ToTimeSpan())
        {

        }
        public RangeTimes(DateTime? start, DateTime? end)
            : this(start.ToTimeSpan(), end.ToTimeSpan())
        {
        }
        public RangeTimes(TimeSpan? start, TimeSpan? end)
           : this()
        {
            Start = start;
            End = end;
        }
        #endregion //CTOR

        #region GetSet
        public TimeSpan? Start { get; set; }
        public TimeSpan? End { get; set; }
        public DateTime? StartAsDateTime => Start == null ? null : DateTimeExtension.SqlMinValue.Add(Start.Value);
        public DateTime? EndAsDateTime => End == null ? null : DateTimeExtension.SqlMinValue.Add(End.Value);
        /// <summary>
        /// A missing bound becomes TimeSpan.MinValue or TimeSpan.MaxValue, so that side is
        /// unbounded.
        /// </summary>
        private TimeSpan StartDefault => Start ?? TimeSpan.MinValue;
        public TimeSpan EndDefault => End ?? TimeSpan.MaxValue;
        public bool HaveAnyValue => Start.HasValue || End.HasValue;
        public bool BothHaveValue => Start.HasValue && End.HasValue;
        public bool BothHaveNoValue => !Start.HasValue && !End.HasValue;
        public TimeSpan Difference
        {
            get
            {
                if (!BothHaveValue) return TimeSpan.Zero;
                var end = EndDefault;
                // A wrapped range adds one day to the end. For example, 22:00–06:00 gives 30:00 −
                // 22:00 = 8 hours.
                if (StartDefault > EndDefault) end = EndDefault.Add(TimeSpan.FromDays(1));
                return end - StartDefault;
            }
        }
        #endregion //GetSet

        #region Methods
        /// <summary>
        /// Controleer of een andere tijdsperiode binnen deze valt.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public bool IsBetweenOpen(RangeTimes range)
        {
            return IsOverlapOpen(range.Start) && IsOverlapOpen(range.End);
        }
        /// <summary>
        /// Controleer of een andere tijdsperiode binnen deze valt.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public bool IsBetweenClosed(RangeTimes range)
        {
            return IsOverlapClosed(range.Start) && IsOverlapClosed(range.End);
        }
        /// <summary>
        /// Controleer of deze tijdsperiode overlapt met een andere.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public bool IsOverlapOpen(RangeTimes range)
        {
            // The endpoints of each range are tested against the other, so an enclosing range is
            // also found; an equal range overlaps too.
            return IsOverlapOpen(range.Start) || IsOverlapOpen(range.End)
                || range.IsOverlapOpen(Start) || range.IsOverlapOpen(End)
                || (Start == range.Start && End == range.End);
        }
        /// <summary>
        /// Controleer of deze tijdsperiode overlapt met een andere.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public bool IsOverlapClosed(RangeTimes range)
        {
            return IsOverlapClosed(range.Start) || IsOverlapClosed(range.End)
                || range.IsOverlapClosed(Start) || range.IsOverlapClosed(End);
        }
        /// <summary>
        /// Controleer of de range overlapt.
        /// </summary>
        /// <param name="test"></param>
        /// <returns></returns>
        public bool IsOverlapOpen(TimeSpan? test)
        {
            // A wrapped range contains a time after Start or before End. For example, 22:00–06:00
            // contains 23:00 and 05:00 but not 12:00.
            if (StartDefault <= EndDefault)
                return StartDefault < test && EndDefault > test;
            else
                return StartDefault < test || EndDefault > test;
        }
        /// <summary>
        /// Controleer of de range overlapt.
        /// </summary>
        /// <param name="test"></param>
        /// <returns></returns>
        public bool IsOverlapClosed(TimeSpan? test)
        {
            if (StartDefault <= EndDefault)
                return StartDefault <= test && EndDefault >= test;
            else
                return StartDefault <= test || EndDefault >= test;
        }
        /// <summary>
        /// Controleer of de range overlapt.
        /// </summary>
        /// <param name="test"></param>
        /// <returns></returns>
        public bool IsOverlapOpen(DateTime test)
        {
            // The date part of test is ignored.
            return IsOverlapOpen(test.TimeOfDay);
        }
        /// <summary>
        /// Controleer of de range overlapt.
        /// </summary>
        /// <param name="test"></param>
        /// <returns></returns>
        public bool IsOverlapClosed(DateTime test)
        {
            return IsOverlapClosed(test.TimeOfDay);
        }
        #endregion //Methods

        #region Overrides
        public static bool operator ==(RangeTimes range1, RangeTimes range2)
        {
            return range1.StartDefault == range2.StartDefault && range1.EndDefault == range2.EndDefault;
        }
        public static bool operator !=(RangeTimes range1, RangeTimes range2)
        {
            return !(range1 == range2);
        }
        public override bool Equals(object obj)
        {
            return (obj is RangeTimes) && this == (RangeTimes)obj;
        }
        public override int GetHashCode()
        {
            // ToString keeps only hours and minutes, so ranges that differ only in seconds share a
            // hash code without being equal.
            return ToString().GetHashCode();
        }
        public override string ToString()
        {
            return $"{StartDefault:hh\\:mm} - {EndDefault:hh\\:mm}";
        }
        #endregion //Overrides
    }
}
