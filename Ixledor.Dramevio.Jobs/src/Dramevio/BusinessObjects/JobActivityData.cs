/*
 * Holds one job's recruitment pipeline as separate lists of submission levels, interviews, job
 * offers, pre-placements, placements and documents, and keeps them in step with incoming records.
 * AddUpdateSubmissionItem and RemoveItem route a record by its runtime type to a per-list upsert
 * or removal that matches on Id, so callers can pass mixed records without picking the list
 * themselves. Upserts copy values into the element already held, so references held elsewhere see
 * the change. The Is* lookups, the upserts and AttachDocuments iterate their lists without a null
 * check, so those lists must be set before they are called.
 */
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class JobActivityData : IJobActivityData
	{
		public int JobId { get; set; }

		public List<IPersonSubmissionLevel> Submissions { get; set; }

		public List<IJobOffer> JobOffers { get; set; }

		public List<IInterview> Interviews { get; set; }

		public List<IPrePlacement> PrePlacements { get; set; }

		public List<IPlacement> Placements { get; set; }

        /// <summary>
        /// Returns a new list on each read and leaves Placements in its stored order. OrderBy is
        /// stable, so placements with the same status keep their relative order, and any status
        /// outside the five mapped ones sorts last. For example, Completed, Pending, Cancelled
        /// comes back as Cancelled, Pending, Completed.
        /// </summary>
        public List<IPlacement> OrderedPlacements
        {
            get
            {
                if(Placements == null) return null;

                // we need to order placements by status, Cancelled, Pending, Authorized, Not Commenced, Completed
                return Placements.OrderBy(obj =>
                {
                    return GetPlacementAscendingOrderNumber(obj.PlacementCurrentStatus);
                }).ToList();
            }
        }

		public List<IDocument> Documents { get; set; }

		/// <summary>
		/// Unlike the Is* checks, these four counts match on CurrentPersonSubmissionLevelType
		/// rather than RecordType. A record is counted only when both IsActive and
		/// IsHighestLevelActive are true.
		/// </summary>
		public int ApplicationCount { get { return GetSubmissionLevelCount(PersonSubmissionLevelRecordType.Application); } }

		public int LongListCount { get { return GetSubmissionLevelCount(PersonSubmissionLevelRecordType.LongListSubmission); } }

		public int ShortlistCount { get { return GetSubmissionLevelCount(PersonSubmissionLevelRecordType.ShortListSubmission); } }

		public int SubmissionCount { get { return GetSubmissionLevelCount(PersonSubmissionLevelRecordType.Submission); } }

        /// <summary>
        /// These four counts include every element, active or not, and read 0 when the list is
        /// null.
        /// </summary>
        public int InterviewCount { get { return Interviews?.Count ?? 0; } }

        public int JobOfferCount { get { return JobOffers?.Count ?? 0; } }

        public int PrePlacementCount { get { return PrePlacements?.Count ?? 0; } }

        public int PlacementCount { get { return Placements?.Count ?? 0; } }

		/// <summary>
		/// The type tests run in this order, so an object implementing more than one of these
		/// interfaces is handled by the first match. A submission level whose RecordType is none of
		/// the four cases falls through to the later checks. The method returns false when nothing
		/// matches.
		/// </summary>
		public bool AddUpdateSubmissionItem(object obj)
		{
			if (obj is IInterview)
			{
				AddUpdateInterviewItem((IInterview)obj);
				return true;
			}

			if (obj is IPersonSubmissionLevel)
			{
				var submission = obj as IPersonSubmissionLevel;
				switch (submission.RecordType)
				{
					case PersonSubmissionLevelRecordType.Application:
					case PersonSubmissionLevelRecordType.ShortListSubmission:
					case PersonSubmissionLevelRecordType.LongListSubmission:
						AddUpdateSubmissionLevelItem(submission);
						return true;
					case PersonSubmissionLevelRecordType.Submission:
						// This resolves to the IPersonSubmissionLevel overload below, not back to
						// this method, because that overload is the more specific match.
						AddUpdateSubmissionItem(submission);
						return true;
				}
			}

			if (obj is IJobOffer)
			{
				AddUpdateJobOfferItem((IJobOffer)obj);
				return true;
			}

			if (obj is IPrePlacement)
			{
				AddUpdatePrePlacementItem((IPrePlacement)obj);
				return true;
			}

			if (obj is IPlacement)
			{
				AddUpdatePlacementItem((IPlacement)obj);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Matches on both RecordType and PersonId and stops at the first hit. This method and the
		/// Is* methods after it need their list to be set, because foreach over null throws.
		/// </summary>
		public bool IsApplication(int personId)
		{
			foreach (var s in Submissions)
				if (s.RecordType == PersonSubmissionLevelRecordType.Application && s.PersonId == personId)
					return true;

			return false;
		}

		public bool IsLongListItem(int personId)
		{
			foreach (var s in Submissions)
				if (s.RecordType == PersonSubmissionLevelRecordType.LongListSubmission && s.PersonId == personId)
					return true;

			return false;
		}

		public bool IsShortlist(int personId)
		{
			foreach (var s in Submissions)
				if (s.RecordType == PersonSubmissionLevelRecordType.ShortListSubmission && s.PersonId == personId)
					return true;

			return false;
		}

		public bool IsSubmission(int personId)
		{
			foreach (var s in Submissions)
				if (s.RecordType == PersonSubmissionLevelRecordType.Submission && s.PersonId == personId)
					return true;

			return false;
		}

		public bool IsInterview(int personId)
		{
			foreach (var i in Interviews)
				if (i.PersonId == personId)
					return true;

			return false;
		}

		public bool IsJobOffer(int personId)
		{
			foreach (var j in JobOffers)
				if (j.PersonId == personId)
					return true;

			return false;
		}

		public bool IsPrePlacement(int personId)
		{
			foreach (var p in PrePlacements)
				if (p.PersonId == personId)
					return true;

			return false;
		}

		public bool IsPlacement(int personId)
		{
			foreach (var p in Placements)
				if (p.PersonId == personId)
					return true;

			return false;
		}

		/// <summary>
		/// Upserts by Id. The first element with the same Id has the incoming values copied into it
		/// through CloneCopy, and the passed object is not stored. Otherwise the passed object
		/// itself is appended, not a copy.
		/// </summary>
		public void AddUpdateSubmissionLevelItem(IPersonSubmissionLevel submissionLevel)
		{
			foreach (var s in Submissions)
				if (s.Id == submissionLevel.Id)
				{
					s.CloneCopy(submissionLevel);
					return;
				}

			Submissions.Add(submissionLevel);
		}

		/// <summary>
		/// Performs the same upsert as above. It also replaces PostedDocuments with a clone, but
		/// only when the incoming record has at least one document; a null or empty incoming list
		/// leaves the existing documents untouched.
		/// </summary>
		public void AddUpdateSubmissionItem(IPersonSubmissionLevel submissionLevel)
		{
			foreach (var s in Submissions)
				if (s.Id == submissionLevel.Id)
				{
					s.CloneCopy(submissionLevel);

					if (submissionLevel.PostedDocuments?.Count > 0)
						s.PostedDocuments = submissionLevel.PostedDocuments.CreateClone();

					return;
				}

			Submissions.Add(submissionLevel);
		}

		public void AddUpdateInterviewItem(IInterview interview)
		{
			foreach (var s in Interviews)
				if (s.Id == interview.Id)
				{
					s.CloneCopy(interview);
					return;
				}

			Interviews.Add(interview);
		}

		public void AddUpdateJobOfferItem(IJobOffer jobOffer)
		{
			foreach (var s in JobOffers)
				if (s.Id == jobOffer.Id)
				{
					s.CloneCopy(jobOffer);
					return;
				}

			JobOffers.Add(jobOffer);
		}

		public void AddUpdatePrePlacementItem(IPrePlacement prePlacement)
		{
			foreach (var s in PrePlacements)
				if (s.Id == prePlacement.Id)
				{
					s.CloneCopy(prePlacement);
					return;
				}

			PrePlacements.Add(prePlacement);
		}

		public void AddUpdatePlacementItem(IPlacement placement)
		{
			foreach (var s in Placements)
				if (s.Id == placement.Id)
				{
					s.CloneCopy(placement);
					return;
				}

			Placements.Add(placement);
		}

		/// <summary>
		/// Returns the first document whose RecordId equals the given id, or null if none matches.
		/// </summary>
		public IDocument GetDocumentForSubmission(int submissionId)
		{
			foreach (var doc in Documents)
				if (doc.RecordId == submissionId)
					return doc;

			return null;
		}

		/// <summary>
		/// Links documents to submissions by comparing each submission's PersonSubmissionId with
		/// the document's RecordId. The first matching document becomes the submission's only
		/// posted document. Submissions without a match keep whatever PostedDocuments they already
		/// had.
		/// </summary>
		public void AttachDocuments()
		{
			// bail if nothing to do
			if (Documents.Count == 0 || Submissions.Count == 0)
				return;

			// loop on submissions
			foreach (var s in Submissions)
				foreach (var doc in Documents)
					if (s.PersonSubmissionId == doc.RecordId)
					{
						s.PostedDocuments = new List<IDocument>() { doc };
						break;
					}
			
		}

		/// <summary>
		/// Unlike the Is* lookups, this checks for a null list. It returns null for a missing list
		/// or an id that matches nothing.
		/// </summary>
		public IPersonSubmissionLevel GetSubmissionLevelById(int submissionLevelId)
		{
			if (Submissions == null)
				return null;

			foreach (var s in Submissions)
				if (s.Id == submissionLevelId)
					return s;

			return null;
		}

		/// <summary>
		/// Merges into Documents by Id and creates the list if it is null. Unlike the other
		/// upserts, new documents are added as clones, so the caller's objects are not stored. A
		/// null source is ignored.
		/// </summary>
		public void UpdateDocuments(List<IDocument> sourceDocuments)
		{
			if (sourceDocuments == null)
				return;

			if (Documents == null)
				Documents = new List<IDocument>();

			foreach (var doc in sourceDocuments)
			{
				var found = false;

				foreach (var dbDoc in Documents)
				{
					if (dbDoc.Id == doc.Id)
					{
						dbDoc.CloneCopy(doc);
						found = true;
						break;
					}
				}

				// add to list if not found
				if (!found)
					Documents.Add(doc.Clone());
			}
		}

		/// <summary>
		/// Returns false as soon as any of the person's submission levels, interviews or
		/// pre-placements is inactive. It also returns false for an inactive offer that has no
		/// later offer for the same person. Placements are not checked, and a person with no
		/// records counts as active. For example, inactive offer 1 plus active offer 2 passes,
		/// because offer 2 supersedes offer 1.
		/// </summary>
		public bool IsPersonActive(int personId)
		{
			// set our objects
			var perSubmissionLevels = new List<IPersonSubmissionLevel>();
			var perInterviews = new List<IInterview>();
			var perJobOffers = new List<IJobOffer>();
			var perPrePlacements = new List<IPrePlacement>();

			// it's easier to get the values in here
			if (Submissions != null)
				foreach (var s in Submissions)
					if (s.PersonId == personId)
						perSubmissionLevels.Add(s);

			if (Interviews != null)
				foreach (var s in Interviews)
					if (s.PersonId == personId)
						perInterviews.Add(s);

			if (JobOffers != null)
				foreach (var s in JobOffers)
					if (s.PersonId == personId)
						perJobOffers.Add(s);

			if (PrePlacements != null)
				foreach (var s in PrePlacements)
					if (s.PersonId == personId)
						perPrePlacements.Add(s);

			// loop over the ones we found and check the status
			foreach (var s in perSubmissionLevels)
				if (!s.IsActive)
					return false;

			foreach (var s in perInterviews)
				if (!s.IsActive)
					return false;

			foreach (var s in perJobOffers)
				if (!s.IsActive && !HasLaterOffer(s))
					return false;

			foreach (var s in perPrePlacements)
				if (!s.IsActive)
					return false;

			return true;
		}

		/// <summary>
		/// The dispatch order differs from AddUpdateSubmissionItem: submission levels are checked
		/// first here. Removal matches by Id, so the passed record need not be the same instance
		/// held in the list.
		/// </summary>
		public bool RemoveItem(ICommonBusinessObject messageRecord)
		{
			if (messageRecord is IPersonSubmissionLevel)
				return RemoveSubmission((IPersonSubmissionLevel)messageRecord);

			if (messageRecord is IInterview)
				return RemoveInterview((IInterview)messageRecord);

			if (messageRecord is IJobOffer)
				return RemoveJobOffer((IJobOffer)messageRecord);

			if (messageRecord is IPrePlacement)
				return RemovePrePlacement((IPrePlacement)messageRecord);

			if (messageRecord is IPlacement)
				return RemovePlacement((IPlacement)messageRecord);

			return false;
		}

		/// <summary>
		/// Finds the first held element with the same Id and removes it after the loop, because
		/// removing inside the foreach would invalidate the enumerator. Returns false when the list
		/// is null or nothing matches. The other Remove* methods below follow the same pattern.
		/// </summary>
		private bool RemovePlacement(IPlacement placement)
		{
			IPlacement item = null;

			if (Placements != null)
			{
				foreach (var jdDoc in Placements)
				{
					if (jdDoc.Id == placement.Id)
					{
						item = jdDoc;
						break;
					}
				}
			}

			if (item != null)
			{
				Placements.Remove(item);
				return true;
			}

			return false;
		}

		private bool RemovePrePlacement(IPrePlacement prePlacement)
		{
			IPrePlacement item = null;

			if (PrePlacements != null)
			{
				foreach (var jdDoc in PrePlacements)
				{
					if (jdDoc.Id == prePlacement.Id)
					{
						item = jdDoc;
						break;
					}
				}
			}

			if (item != null)
			{
				PrePlacements.Remove(item);
				return true;
			}

			return false;
		}

		private bool RemoveJobOffer(IJobOffer jobOffer)
		{
			IJobOffer item = null;

			if (JobOffers != null)
			{
				foreach (var jdDoc in JobOffers)
				{
					if (jdDoc.Id == jobOffer.Id)
					{
						item = jdDoc;
						break;
					}
				}
			}

			if (item != null)
			{
				JobOffers.Remove(item);
				return true;
			}

			return false;
		}

		private bool RemoveInterview(IInterview interview)
		{
			IInterview item = null;

			if (Interviews != null)
			{
				foreach (var jdDoc in Interviews)
				{
					if (jdDoc.Id == interview.Id)
					{
						item = jdDoc;
						break;
					}
				}
			}

			if (item != null)
			{
				Interviews.Remove(item);
				return true;
			}

			return false;
		}

		private bool RemoveSubmission(IPersonSubmissionLevel submission)
		{
			IPersonSubmissionLevel item = null;

			if (Submissions != null)
			{
				foreach (var jdDoc in Submissions)
				{
					if (jdDoc.Id == submission.Id)
					{
						item = jdDoc;
						break;
					}
				}
			}

			if (item != null)
			{
				Submissions.Remove(item);
				return true;
			}

			return false;
		}

		private int GetSubmissionLevelCount(PersonSubmissionLevelRecordType level)
		{
			if (Submissions == null)
				return 0;

			var count = 0;

			foreach (var sl in Submissions)
				if (sl.CurrentPersonSubmissionLevelType == level && sl.IsActive && sl.IsHighestLevelActive)
					count++;
			
			return count;
		}

		/// <summary>
		/// Counts only offers for the same person with a strictly higher OfferNumber; an equal
		/// number does not count as a later offer.
		/// </summary>
		private bool HasLaterOffer(IJobOffer offer)
		{
			foreach (var offers in JobOffers)
				if (offers.PersonId == offer.PersonId && offers.OfferNumber > offer.OfferNumber)
					return true;

			return false;
		}

		/// <summary>
		/// Returns boxed ints, so OrderBy compares the keys through the default object comparer,
		/// which orders them as ints via IComparable.
		/// </summary>
		private object GetPlacementAscendingOrderNumber(PlacementCalculatedStatus currentStatus)
		{
			switch (currentStatus)
			{
				case PlacementCalculatedStatus.Cancelled:
					return 0;
				case PlacementCalculatedStatus.Pending:
					return 1;
				case PlacementCalculatedStatus.Authorised:
					return 2;
				case PlacementCalculatedStatus.NotCommenced:
					return 3;
				case PlacementCalculatedStatus.Completed:
					return 4;
				default:
					return 5;
			}
		}
	}
}
