/*
 * Expands work shifts into concrete date-time ranges and subtracts one list of ranges from
 * another. GetDateTimeRangesForEntity keeps the shifts that belong to one table and record. It
 * clips each to the latest start and earliest end of the shift, the parent and the requested
 * window, and emits one range for each day the shift occurs. RemoveDateTimeRange takes such a list
 * and cuts out a second list of ranges by deleting, trimming or splitting source ranges. Neither
 * method keeps state between calls.
 */
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections;
using System.Collections.Generic;



namespace Ixledor.Dramevio.Helpers
{
    public static class TempControllerHelper
    {
        public static List<IDateTimeRange> GetDateTimeRangesForEntity(DramevioTableId tableId, int recordId, DateTime dateFrom, DateTime dateTo, DateTime parentStartDate, DateTime parentEndDate, IEnumerable<IWorkShift> workShifts)
        {
            var result = new List<IDateTimeRange>();

            foreach (var workShift in workShifts)
            {
                // Only shifts whose TableId and RecordId both match are expanded, so an empty
                // result means no matching shift occurred in the window.
                if (workShift.TableId == tableId && workShift.RecordId == recordId)
                {
                    // The window start is the latest of the three dates and the end is the
                    // earliest, with the current time used if the helper returns null. Example:
                    // shift from day 1, parent from day 5 and dateFrom day 3 gives a start on day
                    // 5.
                    var startDate = DateTimeHelper.HighestDateTime(workShift.StartDate, parentStartDate, dateFrom) ?? DateTime.Now;
                    var endDate = DateTimeHelper.LowestDateTime(workShift.EndDate, parentEndDate, dateTo) ?? DateTime.Now;

                    // The end is exclusive, so a shift day equal to the end date is not included.
                    // iDay starts at midnight of the start date, so each step is a whole day.
                    for (var iDay = startDate.Date; iDay < endDate; iDay = iDay.AddDays(1))
                    {
                        // Comparing with true means a null answer counts as the shift not
                        // occurring.
                        if (workShift.OccursOnDate(iDay) == true)
                        {
                            var iDateTimeRange = new DateTimeRange();
                            iDateTimeRange.StartDateTime = iDay + workShift.StartTime;
                            // An overnight shift ends on the following day. Example: 22:00 to
                            // 06:00 overnight on day 5 becomes day 5 22:00 to day 6 06:00.
                            iDateTimeRange.EndDateTime = iDay.AddDays(workShift.IsOvernight ? 1 : 0) + workShift.EndTime;

                            result.Add(iDateTimeRange);
                        }
                    }
                }
            }

            return result;
        }

        public static List<IDateTimeRange> RemoveDateTimeRange(List<IDateTimeRange> sourceRanges, List<IDateTimeRange> removeRanges)
        {
            // The copied list can be extended without touching the caller's list. The range
            // objects are shared, though, so trimming them below also changes the items in
            // sourceRanges.
            var result = new List<IDateTimeRange>(sourceRanges);

            foreach (var removeRange in removeRanges)
            {
                // The loop walks backwards so that removing the current item does not shift
                // entries still to be visited. A split piece is appended past the current index,
                // so it is not rechecked against this remove range, but it is checked against
                // later ones.
                for (var iSource = result.Count - 1; iSource >= 0; iSource--)
                {
                    var iSourceRange = result[iSource];

                    // Ranges are half-open: two ranges that only touch at an endpoint do not
                    // overlap, so a remove range ending exactly where a source starts leaves it
                    // untouched.
                    if (removeRange.StartDateTime < iSourceRange.EndDateTime && removeRange.EndDateTime > iSourceRange.StartDateTime)
                    {
                        // Once an overlap is known, the four branches compare each end of the
                        // remove range with the source, so exactly one applies. Example: source
                        // 08:00–17:00 minus 15:00–18:00 takes the second branch and leaves
                        // 08:00–15:00.
                        if (removeRange.EndDateTime >= iSourceRange.EndDateTime && removeRange.StartDateTime <= iSourceRange.StartDateTime)
                        {
                            // {XXXXX R XXXXXX}
                            //     {SSS S SS}
                            result.Remove(iSourceRange);
                        }
                        else if (removeRange.EndDateTime >= iSourceRange.EndDateTime && removeRange.StartDateTime > iSourceRange.StartDateTime)
                        {
                            //     {XXXXX R XXXXXX}
                            // {SSS S SS}
                            iSourceRange.EndDateTime = removeRange.StartDateTime;
                        }
                        else if (removeRange.StartDateTime <= iSourceRange.StartDateTime && removeRange.EndDateTime < iSourceRange.EndDateTime)
                        {
                            // {XXXXX R XXXXXX}
                            //       {S S SS}
                            iSourceRange.StartDateTime = removeRange.EndDateTime;
                        }
                        else if (removeRange.StartDateTime > iSourceRange.StartDateTime && removeRange.EndDateTime < iSourceRange.EndDateTime)
                        {
                            //      {XXXXX R XXXXXX}
                            // {SSS S S S SSSSS}
                            result.Add(new DateTimeRange()
                            {
                                StartDateTime = iSourceRange.StartDateTime,
                                EndDateTime = removeRange.StartDateTime,
                            });

                            // The left piece was appended above, and the existing range keeps the
                            // right piece. Example: source 08:00–17:00 minus 12:00–13:00 leaves
                            // 13:00–17:00 here and a new 08:00–12:00.
                            iSourceRange.StartDateTime = removeRange.EndDateTime;
                        }
                    }
                }
            }

            // The result is not sorted, and split pieces appear after the ranges that were already
            // in the list.
            return result;
        }
    }
}
