/*
 * Holds the placements, jobs, work shifts and cover options for a set of placements and answers
 * queries over them by linear scans of those public lists. Readers treat a null list as empty and
 * return zero, false, null or a new empty list, while AddNewPlacement, AddNewJob and
 * ProcessWorkShift create the list they write to on first use. Adding a child placement links it
 * into its parent's cover options. Date-time ranges are built by TempControllerHelper from the
 * current WorkShifts, so shifts must be loaded before FillDateTimeRanges or GetUnfilledPlacements
 * runs.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Helpers;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class PlacementControllerData : IPlacementControllerData
    {
        #region Public Properties
        public List<IPlacement> Placements { get; set; }

        public List<IJob> Jobs { get; set; }

        public List<IWorkShift> WorkShifts { get; set; }

        public List<IPlacementCoverOption> PlacementCoverOptions { get; set; }
        #endregion Public Properties

        /// <summary>
        /// Filters by job only when jobId has a value, and with primaryOnly skips placements that
        /// have a parent. For placements (job 5, no parent), (job 5, parent 1) and (job 6, no
        /// parent), PlacementCount(5) is 1, PlacementCount(5, false) is 2 and PlacementCount(null)
        /// is 2.
        /// </summary>
        public int PlacementCount(int? jobId, bool primaryOnly = true)
        {
            if (Placements == null)
            {
                return 0;
            }

            var count = 0;
            foreach (var p in Placements)
            {
                if (jobId.HasValue && p.JobId != jobId)
                {
                    continue;
                }

                if (primaryOnly && p.ParentPlacementId.HasValue)
                {
                    continue;
                }

                count++;
            }
            return count ;
        }

        /// <summary>
        /// Both TableId and RecordId must match; the result is a new list, so adding to or removing
        /// from it leaves WorkShifts unchanged, though the shift objects are shared.
        /// </summary>
        public List<IWorkShift> GetWorkShifts(DramevioTableId tableId, int recordId)
        {
            if (WorkShifts == null)
            {
                return new List<IWorkShift>();
            }

            var output = new List<IWorkShift>();
            foreach (var ws in WorkShifts)
            {
                if (tableId == ws.TableId && recordId == ws.RecordId)
                {
                    output.Add(ws);
                }
            }
            return output;
        }

        public void AddNewPlacement(IPlacement placement)
        {
            if (Placements == null)
            {
                Placements = new List<IPlacement>();
            }

            Placements.Add(placement);

            // A null ParentPlacementId compares as false here, so root placements skip the
            // cover-option link.
            if (placement.ParentPlacementId > 0)
            {
                AssignParentPlacementId(placement.Id, placement.ParentPlacementId);
            }

        }

        public void AddNewJob(IJob job)
        {
            if (Jobs == null)
            {
                Jobs = new List<IJob>();
            }
            
            Jobs.Add(job);
        }

        /// <summary>
        /// Assign parent placement ID to cover options
        /// </summary>
        /// <param name="placementId">Placement ID</param>
        /// <param name="parentPlacementId">Parent Placement Id</param>
        public void AssignParentPlacementId(int placementId, int? parentPlacementId)
        {
            if (PlacementCoverOptions != null)
            {
                foreach (var po in PlacementCoverOptions)
                {
                    // Only options that belong to the parent and have no cover yet are filled, so
                    // the first child added keeps the slot: for child 42 of placement 7, each
                    // option with PlacementId 7 and a null CoverPlacementId gets 42. A null
                    // parentPlacementId matches no option.
                    if (po.PlacementId == parentPlacementId)
                    {
                        if (!po.CoverPlacementId.HasValue)
                        {
                            po.CoverPlacementId = placementId;
                        }
                    }
                }
            }
        }

        #region Time Ranges
        private readonly IDictionary<int, List<IDateTimeRange>> _jobDateTimeRanges = new Dictionary<int, List<IDateTimeRange>>();
        private readonly IDictionary<int, List<IDateTimeRange>> _placementDateTimeRanges = new Dictionary<int, List<IDateTimeRange>>();
        /// <summary>
        /// Rebuilds the job and placement range caches over an unbounded window, using today for a
        /// missing start or end date. Dictionary.Add throws ArgumentException if two jobs or two
        /// placements share an Id, and a cache is cleared only when its list is not null, so a null
        /// list leaves earlier entries in place.
        /// </summary>
        public void FillDateTimeRanges()
        {
            if (Jobs != null)
            {
                _jobDateTimeRanges.Clear();
                foreach (var job in Jobs)
                {
                    _jobDateTimeRanges.Add(job.Id,
                        TempControllerHelper.GetDateTimeRangesForEntity(DramevioTableId.Jobs, job.Id, DateTime.MinValue, DateTime.MaxValue, job.StartDate ?? DateTime.Today, job.EndDate ?? DateTime.Today,
                            WorkShifts));
                }
            }

            if (Placements != null)
            {
                _placementDateTimeRanges.Clear();
                foreach (var placement in Placements)
                {
                    _placementDateTimeRanges.Add(placement.Id,
                        TempControllerHelper.GetDateTimeRangesForEntity(DramevioTableId.Placements, placement.Id, DateTime.MinValue, DateTime.MaxValue, placement.StartDate ?? DateTime.Today, placement.EndDate ?? DateTime.Today,
                            WorkShifts));
                }
            }
        }

        public List<IJob> GetUnfilledPlacements(DateTime dateFrom, DateTime dateTo)
        {
            var jobs = new List<IJob>();
            if (Jobs == null)
            {
                return jobs;
            }

            foreach (var job in Jobs)
            {
                // A null StartDate or EndDate makes its comparison false, so a job missing that
                // date is never skipped; only jobs wholly outside the window are passed over.
                if (dateFrom > job.EndDate || dateTo < job.StartDate)
                {
                    continue;
                }

                // Unlike FillDateTimeRanges, missing dates fall back to DateTime.Now, which
                // includes the time of day, and the range is limited to the requested window.
                var jobRange = TempControllerHelper.GetDateTimeRangesForEntity(DramevioTableId.Jobs, job.Id, dateFrom, dateTo, job.StartDate ?? DateTime.Now, job.EndDate ?? DateTime.Now, WorkShifts);
                var filledCount = 0;

                //Calculate the filled placements and their shifts
                var jobsPlacements = GetPlacementsForJob(dateFrom, dateTo, job.Id);
                foreach (var placement in jobsPlacements)
                {
                    var range =
                        TempControllerHelper.GetDateTimeRangesForEntity(DramevioTableId.Placements, placement.Id, dateFrom, dateTo,
                                                                   placement.StartDate ?? DateTime.Now,
                                                                   placement.EndDate ?? DateTime.Now,
                                                                   WorkShifts);

                    TempControllerHelper.RemoveDateTimeRange(range, jobRange);
                    filledCount++;
                }
            }

            return jobs;
        }
        #endregion Time Ranges

        /// <summary>
        /// Get cover options for job
        /// </summary>
        /// <param name="jobId">Job's ID</param>
        /// <returns>Returns existing cover options</returns>
        public List<IPlacementCoverOption> GetCoverOptionsForJob(int jobId)
        {
            var output = new List<IPlacementCoverOption>();
            if (PlacementCoverOptions != null)
            {
                foreach (var option in PlacementCoverOptions)
                {
                    // Matches on the option's own JobId; the result is always a new list, empty
                    // when nothing matches or the options list is null.
                    if (option.JobId == jobId)
                    {
                        output.Add(option);
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Returns the first placement with this Id, or null when none matches or the list is null.
        /// </summary>
        public IPlacement GetPlacementById(int placementId)
        {
            if (Placements == null)
            {
                return null;
            }

            foreach (var placement in Placements)
            {
                if (placement.Id == placementId)
                {
                    return placement;
                }
            }
            return null;
        }

        /// <summary>
        /// Same first-match search over Jobs; UpdateJob relies on its null result to report a
        /// missing job.
        /// </summary>
        public IJob GetJobById(int id)
        {
            if (Jobs == null)
            {
                return null;
            }

            foreach (var job in Jobs)
            {
                if (job.Id == id)
                {
                    return job;
                }
            }
            return null;
        }

        /// <summary>
        /// Accepts only job shifts whose RecordId names a job in Jobs, returning false otherwise. A
        /// stored shift with the same Id is updated in place through CloneCopy; any other is
        /// appended as a Clone rather than the caller's object. WorkShifts is created only after a
        /// job matches, so a rejected shift never turns a null list into an empty one.
        /// </summary>
        public bool ProcessWorkShift(IWorkShift workShift)
        {
            //Only job is supported
            if (Jobs == null || workShift.TableId != DramevioTableId.Jobs)
            {
                return false;
            }

            //Find job to be updated
            foreach (var job in Jobs)
            {
                if (job.Id == workShift.RecordId)
                {
                    if (WorkShifts == null)
                    {
                        WorkShifts = new List<IWorkShift>();
                    }

                    //Find and update
                    foreach (var ws in WorkShifts)
                    {
                        if (ws.Id == workShift.Id)
                        {
                            ws.CloneCopy(workShift);
                            return true;
                        }
                    }

                    //Add New
                    WorkShifts.Add(workShift.Clone());
                    return true;
                }
            }
            return false;
        }

        public bool ContainsJobById(int jobId)
        {
            if (Jobs == null)
            {
                return false;
            }

            foreach (var job in Jobs)
            {
                if (job.Id == jobId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the incoming values into the stored instance with CloneCopy, so the same object
        /// stays in Jobs; returns false and adds nothing when no job has that Id.
        /// </summary>
        public bool UpdateJob(IJob job)
        {
            var currentJob = GetJobById(job.Id);
            if (currentJob == null)
            {
                return false;
            }

            currentJob.CloneCopy(job);
            
            return true;
        }

        public List<IPlacement> GetPlacementsForJob(DateTime dateFrom, DateTime dateTo, int jobId)
        {
            var output = new List<IPlacement>();
            if (Placements == null)
            {
                return output;
            }

            foreach (var placement in Placements)
            {
                if (placement.JobId == jobId)
                {
                    // Keeps placements overlapping the window, ends included; a null date makes
                    // its comparison false, so an open-ended side always overlaps. A placement
                    // from day 10 to day 20 is kept for days 15 to 30 and days 20 to 30, but not
                    // days 21 to 30.
                    if (!(placement.StartDate > dateTo) && !(placement.EndDate < dateFrom))
                    {
                        output.Add(placement);
                    }
                }
            }
            return output;
        }
    }
}
