#region Imports

using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

#endregion

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// A PersonSubmissionCacheLog object, which is used to store any objects that the Data Layer may need to cache when doing an insert/update/delete.
    /// </summary>
    [DataContract]
    public class PersonSubmissionCacheLog : DocumentCacheLog, IPersonSubmissionCacheLog
    {
        /// <summary>
        /// Default constructor (should be used only on server side services).
        /// </summary>
        public PersonSubmissionCacheLog(bool isCloudConnection) : base(isCloudConnection)
        {
            // Only Reminders is created here, and AddReminder relies on it being non-null.
            // Recipients and Interviewers start null until assigned; AddRecipientLink creates
            // Recipients when it is missing.
            Reminders = new List<Reminder>();
        }

        /// <summary>
        /// Holds the level for which this data is for.
        /// </summary>
        [DataMember(Name = "SubmissionLevel")]
        public PersonSubmissionLevelRecordType SubmissionLevel { get; set; }

        /// <summary>
        /// Gets or sets person id.
        /// </summary>
        [DataMember(Name = "PersonId")]
        public int PersonId { get; set; }

        /// <summary>
        /// Gets or sets job id.
        /// </summary>
        [DataMember(Name = "JobId")]
        public int JobId { get; set; }

        /// <summary>
        /// Gets or sets reminders.
        /// </summary>
        [DataMember(Name = "Reminders")]
        public List<Reminder> Reminders { get; set; }
        
        /// <summary>
        /// Gets or sets the sender recipeint.
        /// </summary>
        [DataMember(Name = "Recipients")]
        public List<RecordLink> Recipients { get; set; }
        
        /// <summary>
        /// Gets or sets the Interviewers.
        /// </summary>
        [DataMember(Name = "Interviewers")]
        public List<RecordLink> Interviewers { get; set; }
        
        /// <summary>
        /// Gets or sets the PersonSubmission.
        /// </summary>
        [DataMember(Name = "PersonSubmission")]
        public IPersonSubmission PersonSubmission { get; set; }

        /// <summary>
        /// Gets or sets the PersonSubmissionLevel.
        /// </summary>
        [DataMember(Name = "PersonSubmissionLevel")]
        public IPersonSubmissionLevel PersonSubmissionLevel { get; set; }
        
        /// <summary>
        /// Gets or sets the PersonSubmissionPostingHistory.
        /// </summary>
        [DataMember(Name = "PersonSubmissionPostingHistory")]
        public IPersonSubmissionPostingHistory PersonSubmissionPostingHistory { get; set; }
        
        /// <summary>
        /// Gets or sets the RecordSource.
        /// </summary>
        [DataMember(Name = "RecordSource")]
        public IRecordSource RecordSource { get; set; }

        /// <summary>
        /// Gets or sets the existing posting history id, used when resending.
        /// </summary>
        [DataMember(Name = "ExistingPostingHistoryId")]
        public int? ExistingPostingHistoryId { get; set; }

        /// <summary>
        /// Gets or sets the new posting history status, used when resending.
        /// </summary>
        [DataMember(Name = "NewPostingHistoryStatus")]
        public SubmissionPostingStatus? NewPostingHistoryStatus { get; set; }

        /// <summary>
        /// Gets or sets the new source id being inserted.
        /// </summary>
        [DataMember(Name = "NewRecordSourceId")]
        public int? NewRecordSourceId { get; set; }

        /// <summary>
        /// Gets or sets the person submission id.
        /// </summary>
        [DataMember(Name = "PersonSubmissionId")]
        public int PersonSubmissionId { get; set; }

        /// <summary>
        /// Gets or sets the new posting history id.
        /// </summary>
        [DataMember(Name = "NewPostingHistoryId")]
        public int NewPostingHistoryId { get; set; }

        /// <summary>
        /// Gets/sets the flag to delete the record source.
        /// </summary>
        [DataMember(Name = "DeleteRecordSource")]
        public bool DeleteRecordSource { get; set; }
        
        /// <summary>
        /// Table Id.
        /// </summary>
        public DramevioTableId SourceTableId
        {
            get
            {
                // All four submission stages are stored in the JobSubmission table, so they share
                // one table id.
                switch (SubmissionLevel) // Combine into one response
                {
                    case PersonSubmissionLevelRecordType.TrackSubmission:
                    case PersonSubmissionLevelRecordType.LongtlistSubmission:
                    case PersonSubmissionLevelRecordType.ShortlistSubmission:
                    case PersonSubmissionLevelRecordType.CvSubmission:
                        return DramevioTableId.JobSubmission;
                    case PersonSubmissionLevelRecordType.Interview:
                        return DramevioTableId.Interview;
                    case PersonSubmissionLevelRecordType.JobOffer:
                        return DramevioTableId.JobOffer;
                }

                // Any other SubmissionLevel, including a new enum member, throws here. A new level
                // needs its own case added.
                throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Reading through the interface returns a new list holding the cached items (empty when
        /// none are cached). Each item must be a concrete Reminder, or the cast
        /// throws InvalidCastException. A null value clears the list.
        /// </summary>
        List<IReminder> IPersonSubmissionCacheLog.Reminders { get => Reminders == null ? new List<IReminder>() : new List<IReminder>(Reminders); set { if (value == null) { Reminders = null; return; } Reminders = new List<Reminder>(); foreach (IReminder iReminder in value) { Reminders.Add((Reminder)iReminder); }} }
        /// <summary>
        /// Unlike Reminders, the getter returns an empty list; the setter requires concrete
        /// RecordLink items, and a null value clears Recipients.
        /// </summary>
        List<IRecordLink> IPersonSubmissionCacheLog.Recipients { get => new List<IRecordLink>(); set { if (value == null) { Recipients = null; return; } Recipients = new List<RecordLink>(); foreach (IRecordLink iRecordLink in value) { Recipients.Add((RecordLink)iRecordLink); }} }
        /// <summary>
        /// Same pattern for Interviewers: empty on read, cast to RecordLink on write, and a null
        /// value clears it.
        /// </summary>
        List<IRecordLink> IPersonSubmissionCacheLog.Interviewers { get => new List<IRecordLink>(); set { if (value == null) { Interviewers = null; return; } Interviewers = new List<RecordLink>(); foreach (IRecordLink iRecordLink in value) { Interviewers.Add((RecordLink)iRecordLink); }} }

        /// <summary>
        /// Method adds a Reminder to the cache.
        /// </summary>
        /// <param name="reminder">The Reminder to be cached.</param>
        public void AddReminder(IReminder reminder)
        {
            // Unsaved reminders get a temporary negative id so each one stays distinct until the
            // database assigns real ids. With cached ids -1 and -3 and a new reminder at 0, the
            // loop sets it to -2 and then -4, so the result is below every id checked after it.
            if (reminder.Id <= 0) // Only if Id isn't set!
            {
                foreach (Reminder cachedReminder in Reminders) // Assign temporary ID's now, before the record is saved
                {
                    if (cachedReminder.Id <= reminder.Id) reminder.Id = cachedReminder.Id - 1; // Set it to one below the lowest cached Id, to avoid Duplicate record index's on the List
                }
            }

            // The "as" cast gives null for any IReminder that is not a Reminder, and that null is
            // added to the list.
            Reminders.Add(reminder as Reminder);
        }

        /// <summary>
        /// Updates a reminder, from the specified Id, to the new Id after being committed to the database.
        /// </summary>
        public void UpdateReminderAsCommitted(int id, int newId)
        {
            // Swaps the temporary id for the committed one once the database has saved the
            // reminder.
            this.UpdateBusinessObjectAsCompleted(Reminders, id, newId);
        }

        /// <summary>
        /// Updates a recipient, from the specified Id, to the new Id after being committed to the database.
        /// </summary>
        public void UpdateRecipientAsCommitted(int id, int newId)
        {
            this.UpdateBusinessObjectAsCompleted(Recipients, id, newId);
        }

        /// <summary>
        /// Updates the record source object, to null after being committed to the database.
        /// </summary>
        public void UpdateRecordSourceAsCommitted()
        {
            // Cleared after saving so the record source is not written a second time.
            RecordSource = null;// set the RecordSource return to null, after being committed to the database
        }

        /// <summary>
        /// Adds Communication Recipient Links, used for MC and Bulk Comms
        /// </summary>
        public void AddRecipientLink(IRecordLink recordLink)
        {
            if (Recipients == null)
            {
                Recipients = new List<RecordLink>();
            }

            // The "as" cast adds null for any IRecordLink that is not a RecordLink.
            Recipients.Add(recordLink as RecordLink);
        }

        /// <summary>
        /// Assigns the posting history id
        /// </summary>
        public void AssignPostingHistoryId(int id)
        {
            // Every recipient link targets the new posting history record, so their TargetRecordId
            // is rewritten here. Call this before the recipients are saved. A null or empty
            // Recipients list skips the loop.
            NewPostingHistoryId = id;

            if (Recipients?.Count > 0)
            {
                foreach (RecordLink recordLink in Recipients)
                {
                    recordLink.TargetRecordId = id;
                }
            }
        }

        /// <summary>
        /// Fires when the master record Id has been assigned/recieved by the DataAccess Layer.
        /// </summary>
        protected override void OnMasterRecordIdAssigned(int recordId)
        {
        }
    }
}
