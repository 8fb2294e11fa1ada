/*
 * Maps record recurrence rules among a select row, a DTO and the business object. All three
 * methods copy one set of fields: the interval type and count, the week, day and month numbers,
 * start and end dates and times, seven weekday flags, the table id, an end count, and the monthly,
 * annual, daily and relative-day options. Enum fields are read by casting stored numbers and
 * written by casting back, so a value that fits the DTO field survives a round trip. The source
 * field RelativeDayOfWeek maps to RelativeMonthDayOfWeek, the only field whose name differs
 * between the shapes.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// No state is kept between calls. Each method builds a new object from its argument alone, so
    /// the adaptor can be reused freely.
    /// </summary>
    public class RecordRecurrenceAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IRecordRecurrence, IRecordRecurrenceSelectDto, IRecordRecurrenceDto>
    {
        /// <summary>
        /// Reads a stored recurrence row. Each enum is cast from its number without a defined-value
        /// check, so an unknown IntervalType or option value is kept as that number rather than
        /// rejected. A null item throws on the first member access.
        /// </summary>
        public override IRecordRecurrence CreateBusinessObject(IRecordRecurrenceSelectDto item)
        {
            // SpecificDayOfWeek takes its enum from the Accounting namespace, while the other
            // option enums come from Common. Swapping that type changes this path, the DTO path
            // and the byte cast on the way out together.
            return new Ixledor.Dramevio.BusinessObjects.RecordRecurrence
            {
                RecordId = item.RecordId,
                IntervalType = (Ixledor.Dramevio.Lib.Common.RecordRecurrenceIntervalType)item.IntervalType,
                Interval = item.Interval,
                WeekNumber = item.WeekNumber,
                DayNumber = item.DayNumber,
                MonthNumber = item.MonthNumber,
                StartDate = item.StartDate,
                StartTime = item.StartTime,
                EndDate = item.EndDate,
                EndTime = item.EndTime,
                IsMonday = item.IsMonday,
                IsTuesday = item.IsTuesday,
                IsWednesday = item.IsWednesday,
                IsThursday = item.IsThursday,
                IsFriday = item.IsFriday,
                IsSaturday = item.IsSaturday,
                IsSunday = item.IsSunday,
                TableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.TableId,
                EndCount = item.EndCount,
                SpecificDayOfWeek = (Ixledor.Dramevio.Lib.Accounting.DramevioDayOfWeek)item.SpecificDayOfWeek,
                MonthlyOption = (Ixledor.Dramevio.Lib.Common.RecordRecurrenceMonthlyOption)item.MonthlyOption,
                RelativeMonthDayOfWeek = (Ixledor.Dramevio.Lib.Common.RecordRecurrenceRelativeMonthDayOfWeek)item.RelativeDayOfWeek,
                AnnualOption = (Ixledor.Dramevio.Lib.Common.RecordRecurrenceAnnualOption)item.AnnualOption,
                DailyOption = (Ixledor.Dramevio.Lib.Common.RecordRecurrenceDailyOption)item.DailyOption
            };
        }

        /// <summary>
        /// Same field list as the select-row path, so a field added to one method has to be added
        /// to the other two as well.
        /// </summary>
        public override IRecordRecurrence CreateBusinessObjectFromDto(IRecordRecurrenceDto item)
        {
            // Nothing is defaulted or validated here, so an Interval of 0, an EndCount of 0 or an
            // EndDate earlier than StartDate passes straight through to the business object.
            return new Ixledor.Dramevio.BusinessObjects.RecordRecurrence
            {
                RecordId = item.RecordId,
                IntervalType = (Ixledor.Dramevio.Lib.Common.RecordRecurrenceIntervalType)item.IntervalType,
                Interval = item.Interval,
                WeekNumber = item.WeekNumber,
                DayNumber = item.DayNumber,
                MonthNumber = item.MonthNumber,
                StartDate = item.StartDate,
                StartTime = item.StartTime,
                EndDate = item.EndDate,
                EndTime = item.EndTime,
                IsMonday = item.IsMonday,
                IsTuesday = item.IsTuesday,
                IsWednesday = item.IsWednesday,
                IsThursday = item.IsThursday,
                IsFriday = item.IsFriday,
                IsSaturday = item.IsSaturday,
                IsSunday = item.IsSunday,
                TableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.TableId,
                EndCount = item.EndCount,
                SpecificDayOfWeek = (Ixledor.Dramevio.Lib.Accounting.DramevioDayOfWeek)item.SpecificDayOfWeek,
                MonthlyOption = (Ixledor.Dramevio.Lib.Common.RecordRecurrenceMonthlyOption)item.MonthlyOption,
                RelativeMonthDayOfWeek = (Ixledor.Dramevio.Lib.Common.RecordRecurrenceRelativeMonthDayOfWeek)item.RelativeDayOfWeek,
                AnnualOption = (Ixledor.Dramevio.Lib.Common.RecordRecurrenceAnnualOption)item.AnnualOption,
                DailyOption = (Ixledor.Dramevio.Lib.Common.RecordRecurrenceDailyOption)item.DailyOption
            };
        }

        /// <summary>
        /// Every enum goes back to a byte except TableId, which is an int, matching the casts used
        /// on the way in.
        /// </summary>
        public override IRecordRecurrenceDto CreateDataTransferObject(IRecordRecurrence item)
        {
            // Writes RelativeMonthDayOfWeek back under the DTO name RelativeDayOfWeek, reversing
            // the rename on the way in. Dates, times, weekday flags and counts are copied as they
            // are.
            return new Ixledor.Dramevio.DataTransferObjects.RecordRecurrenceDto
            {
                RecordId = item.RecordId,
                IntervalType = (byte)item.IntervalType,
                Interval = item.Interval,
                WeekNumber = item.WeekNumber,
                DayNumber = item.DayNumber,
                MonthNumber = item.MonthNumber,
                StartDate = item.StartDate,
                StartTime = item.StartTime,
                EndDate = item.EndDate,
                EndTime = item.EndTime,
                IsMonday = item.IsMonday,
                IsTuesday = item.IsTuesday,
                IsWednesday = item.IsWednesday,
                IsThursday = item.IsThursday,
                IsFriday = item.IsFriday,
                IsSaturday = item.IsSaturday,
                IsSunday = item.IsSunday,
                TableId = (int)item.TableId,
                EndCount = item.EndCount,
                SpecificDayOfWeek = (byte)item.SpecificDayOfWeek,
                MonthlyOption = (byte)item.MonthlyOption,
                RelativeDayOfWeek = (byte)item.RelativeMonthDayOfWeek,
                AnnualOption = (byte)item.AnnualOption,
                DailyOption = (byte)item.DailyOption
            };
        }
    }
}
