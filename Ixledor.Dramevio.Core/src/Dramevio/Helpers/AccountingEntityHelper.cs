/*
 * Finds the day- or week-based timesheet period that contains a given date, where periods are
 * counted from a processing start date. GetLatestEndDate steps forward from the first period end
 * until it reaches or passes the seed date. GetPreviousDate then gives that period's start. The
 * range is finally shifted by whole periods until the seed lies inside it. GetNextDate and
 * GetPreviousDate step a date by the period length for days, weeks or months, and return it
 * unchanged for any other unit value.
 */
using System;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Accounting;

namespace Ixledor.Dramevio.Helpers
{
    public static class AccountingEntityHelper
    {
        public static DateRange GetTimesheetDateRangeForDate(DateTime processingStartDate, DateTime dateSeed, TimesheetPeriodUnit timesheetPeriodUnit, int timesheetPeriodUnitCount)
        {
            // Months are rejected before any work, because the shifting below uses a fixed day
            // count per period, which months do not have.
            if (timesheetPeriodUnit == TimesheetPeriodUnit.Months)
            {
                throw new Exception("Months not implemented yet");
            }

            // Example: start 1 Jan, Days, count 7, seed 16 Jan: the first end is 7 Jan, then 14
            // Jan, then 21 Jan, so the start is 21 Jan minus 7 plus 1, giving 15–21 Jan.
            var latestEndDate = GetLatestEndDate(timesheetPeriodUnit, timesheetPeriodUnitCount, processingStartDate, dateSeed);
            var dateRange = new DateRange {StartDate = GetPreviousDate(timesheetPeriodUnit, timesheetPeriodUnitCount, latestEndDate).AddDays(1), EndDate = latestEndDate};

            // Length of one period in days, used to move the whole range in steps.
            var numberOfDays = timesheetPeriodUnit == TimesheetPeriodUnit.Days ? timesheetPeriodUnitCount : timesheetPeriodUnitCount * 7;


            while (dateSeed > dateRange.EndDate)
            {
                dateRange.StartDate = dateRange.StartDate.AddDays(numberOfDays);
                dateRange.EndDate = dateRange.EndDate.AddDays(numberOfDays);
            }

            // For days and weeks the end from GetLatestEndDate is never before the seed. This loop
            // therefore does the moving when the seed precedes the processing start: with a seed
            // of 20 Dec and the example above, 1–7 Jan steps back to 25–31 Dec, then 18–24 Dec.
            while (dateSeed < dateRange.StartDate)
            {
                dateRange.StartDate = dateRange.StartDate.AddDays(-numberOfDays);
                dateRange.EndDate = dateRange.EndDate.AddDays(-numberOfDays);
            }

            return dateRange;
        }


        public static DateTime GetLatestEndDate(TimesheetPeriodUnit timesheetPeriodUnit, int timesheetPeriodUnitCount, DateTime processingStartDate, DateTime dateSeed)
        {
            var latestEndDate = GetNextDate(timesheetPeriodUnit, timesheetPeriodUnitCount, processingStartDate).AddDays(-1);


            while (latestEndDate < dateSeed)
            {
                latestEndDate = GetNextDate(timesheetPeriodUnit, timesheetPeriodUnitCount, latestEndDate);
            }

            return latestEndDate;
        }


        public static DateTime GetNextDate(TimesheetPeriodUnit timesheetPeriodUnit, int timesheetPeriodUnitCount, DateTime dateSeed)
        {
            switch (timesheetPeriodUnit)
            {
                case TimesheetPeriodUnit.Days:
                    return dateSeed.AddDays(timesheetPeriodUnitCount);
                case TimesheetPeriodUnit.Weeks:
                    return dateSeed.AddDays(timesheetPeriodUnitCount * 7);
                case TimesheetPeriodUnit.Months:
                    return dateSeed.AddMonths(timesheetPeriodUnitCount);
			}

            return dateSeed;
        }

        public static DateTime GetPreviousDate(TimesheetPeriodUnit timesheetPeriodUnit, int timesheetPeriodUnitCount, DateTime dateSeed)
        {
            switch (timesheetPeriodUnit)
            {
                case TimesheetPeriodUnit.Days:
                    return dateSeed.AddDays(-timesheetPeriodUnitCount);
                case TimesheetPeriodUnit.Weeks:
                    return dateSeed.AddDays(-(timesheetPeriodUnitCount * 7));
                case TimesheetPeriodUnit.Months:
                    return dateSeed.AddMonths(-timesheetPeriodUnitCount);
			}

            return dateSeed;
        }
    }
}
