/*
 * Saves interviews together with the person submission they belong to and the interviewer links
 * attached to them. Save runs inside ExecuteIntoTransaction. For a new interview with no
 * submission id, it reuses the first submission matching the interview's person, job, contact and
 * company, or inserts a new one. It then commits the interview and inserts each interviewer link
 * against the interview's id. The collaborating managers are created on first property access,
 * some by direct construction and some through IoC, and are cached in fields so one instance keeps
 * using the same managers. The basic-create methods insert a bare submission or submission level
 * and return its id, or 0 when the commit fails.
 */
using System.Collections.Generic; 
using System.Linq;

using Ixledor.Common.Interfaces.BusinessObjects; 
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Notifications.BusinessLogic;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;

using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.BusinessObjects;
using System.Transactions;

namespace Ixledor.Dramevio.BusinessLogic
{
	public class InterviewSuperManager : BaseSuperManager, IInterviewSuperManager
	{
	    #region Fields

        /// <summary>
        /// Backing fields for the lazily created managers below; each stays null until its
        /// property, or LoadTimeSlots for the time slot manager, first fills it.
        /// </summary>
        private IInterviewManager _interviewManager;
        private IPersonSubmissionManager _personSubmissionManager;
        private IRecordLinkManager _interviewRecordLinkManager;
        private IInterviewTimeSlotManager _interviewTimeSlotManager;
        private IPersonSubmissionLevelSuperManager _personSubmissionLevelSuperManager;
        private INotificationSuperManager _notificationSuperManager;

	    #endregion

	    #region Constructors

		/// <summary>
		/// Chains to the full constructor with the user proxy, data proxy and option mode all null.
		/// </summary>
		public InterviewSuperManager() : this(null, null, null) { }

        public InterviewSuperManager(IUserProxy userProxy, IDataProxy dataProxy, ManagerOptionMode? managerOptionMode = null)
            : base(userProxy, dataProxy, managerOptionMode) { }

	    #endregion

        #region Properties

        public IInterviewManager InterviewManager
        {
            get { return _interviewManager ?? (_interviewManager = new InterviewManager()); }
        }

	    public IPersonSubmissionManager PersonSubmissionManager
        {
            get { return _personSubmissionManager ?? (_personSubmissionManager = new PersonSubmissionManager()); }
        }

        /// <summary>
        /// Built around this instance's own PersonSubmissionManager, so Save and the super manager
        /// work through the same submission manager object.
        /// </summary>
        public IPersonSubmissionLevelSuperManager PersonSubmissionSuperManager
        {
            get
            {
                return _personSubmissionLevelSuperManager ??
                    (_personSubmissionLevelSuperManager = new PersonSubmissionLevelSuperManager(PersonSubmissionManager,
                    new PersonSubmissionLevelManager(), new PersonSubmissionPostingHistoryManager()));
            }
        }

        public INotificationSuperManager NotificationSuperManager
        {
            // Resolved from the IoC container rather than constructed directly.
            get { return _notificationSuperManager ?? (_notificationSuperManager = IoC.Resolve<INotificationSuperManager>()); }
        }

	    public IRecordLinkManager InterviewRecordLinkManager
        {
            get { return _interviewRecordLinkManager ?? (_interviewRecordLinkManager = IoC.Resolve<IRecordLinkManager>()); }
        }

        /// <summary>
        /// Get the interview time slot manager.
        /// </summary>
        public IInterviewTimeSlotManager InterviewTimeSlotManager
        {
            // LoadTimeSlots fills this same field through IoC instead of construction, so
            // whichever runs first decides which instance is cached.
            get { return _interviewTimeSlotManager ?? (_interviewTimeSlotManager = new InterviewTimeSlotManager()); }
        }

	    #endregion

        /// <summary>
        /// Saves the interview. Checks to see if a person submission needs to be created.
        /// </summary>
        /// <param name="interviewWorkspace">Interview workspace.</param>
        /// <param name="interviewers">Interviewers</param>
        /// <returns></returns>
        public bool Save(IWorkspace<IInterview> interviewWorkspace, IEnumerable<IRecordLink> interviewers)
        {
            // The lambda's boolean becomes Save's result, and every early return false skips the
            // remaining steps; the Required option and ReadCommitted isolation are handed to the
            // base helper with it.
            return ExecuteIntoTransaction(() =>
            { 
                // Create a person submission and set the id
                if (interviewWorkspace.Mode == WorkspaceAction.Insert 
                    && interviewWorkspace.Item.PersonSubmissionId == 0)
                {
                    // Get the person submission. If one doesn't exist, create it
                    IPersonSubmission personSubmission;
                    // Looks up existing submissions by the interview's person, job, contact and
                    // company ids.
                    var personSubmissions = PersonSubmissions(interviewWorkspace);
                    if (personSubmissions.Count > 0)
                    {
                        // When several submissions match, the first one in the returned order is
                        // used and the rest are ignored.
                        personSubmission = personSubmissions.First();
                    }
                    else
                    {
                        // A new submission copies its job, person, contact, supplier, title and
                        // notes from the interview being inserted.
                        personSubmission = new PersonSubmission
                        {
                            JobId = interviewWorkspace.Item.JobId,
                            PersonId = interviewWorkspace.Item.PersonId,
                            CompanyContactId = interviewWorkspace.Item.CompanyContactId,
                            SuppliedByTableId = interviewWorkspace.Item.SuppliedByTableId,
                            SuppliedByRecordId = interviewWorkspace.Item.SuppliedByRecordId,
                            JobTitle = interviewWorkspace.Item.JobTitle,
                            Notes = interviewWorkspace.Item.Notes
                        };
                    }
                    // This is set on a reused submission as well as a new one, but only a new
                    // submission is saved here. A null JobId marks a
                    // job-seeker application rather than a job application.
                    personSubmission.RecordType = (personSubmission.JobId != null)
                                                      ? PersonSubmissionLevelRecordType.JobApplication
                                                      : PersonSubmissionLevelRecordType.JobSeekerApplication;
                    // A new submission starts at that type, which is stored as its original record type.
                    if (personSubmission.IsNew) personSubmission.OriginalRecordType = personSubmission.RecordType;
                    // A reused submission keeps its own id. A new one goes through an insert
                    // workspace, and the interview then takes the id reported after commit.
                    if (personSubmissions.Count > 0)
                    {
                        interviewWorkspace.Item.PersonSubmissionId = personSubmission.Id;
                    }
                    else
                    {
                        var personSubmissionWorkspace = PersonSubmissionManager.CreateWorkSpaceForInsert(personSubmission);
                        // If the submission insert fails, Save returns before the interview is
                        // committed, so the interview is not saved without its submission.
                        if (personSubmissionWorkspace.Commit() == false) return false;

                        // Set the id
                        interviewWorkspace.Item.PersonSubmissionId = personSubmissionWorkspace.Item.Id;
                    }
                }
                
                // Save the interview
                if (interviewWorkspace.Commit() == false) return false;
                
                // Insert the interviewers
                return SaveInterviewers(interviewWorkspace.Item.Id, interviewers);
            }, TransactionScopeOption.Required, IsolationLevel.ReadCommitted);
        }

        /// <summary>
        /// Builds a link with the interview as target and the contact as linked record, of type
        /// Interviewer, carrying the contact's first and last names. The workspace goes through
        /// CommitNonSave, and the method returns whatever the record link manager reports as its
        /// LastCommittedItem.
        /// </summary>
        public IRecordLink AddInterviewerFromContact(int interviewId, ICompanyContact contact, bool commitOnAdd)
        {
            // With null passed in, the workspace's Item is filled field by field below.
            var interviewerWorkspace = InterviewRecordLinkManager.CreateWorkSpaceForInsert(null);
            interviewerWorkspace.Item.TargetTableId = DramevioTableId.Interview;
            interviewerWorkspace.Item.TargetRecordId = interviewId;
            interviewerWorkspace.Item.LinkedTableId = DramevioTableId.CompanyContact;
            interviewerWorkspace.Item.LinkedRecordId = contact.Id;
            interviewerWorkspace.Item.RecordType = RecordLinkRecordType.Interviewer;
            interviewerWorkspace.Item.LinkedPersonFirstName = contact.FirstName;
            interviewerWorkspace.Item.LinkedPersonLastName = contact.LastName;
            InterviewRecordLinkManager.CommitNonSave(interviewerWorkspace);

            return InterviewRecordLinkManager.LastCommittedItem;
        }

        /// <summary>
        /// Delegates to the shared record link manager, so it acts on links handled through
        /// AddInterviewerFromContact on this same instance.
        /// </summary>
        public void CancelAll()
        {
            InterviewRecordLinkManager.CancelAll();
        }

        /// <summary>
        /// Loads every slot for the job, with no from-date, at most once per manager. While
        /// IsLoaded is true, later calls do nothing, even for a different jobId.
        /// </summary>
        public void LoadTimeSlots(int jobId)
        {
            if (_interviewTimeSlotManager == null)
            {
                _interviewTimeSlotManager = IoC.Resolve<IInterviewTimeSlotManager>();
            }
            if (_interviewTimeSlotManager.IsLoaded == false)
                _interviewTimeSlotManager.Select(jobId, null);
        }

        /// <summary>
        /// Sets the original and current record type to the same value. It returns the new id, or 0
        /// if the commit fails, and 0 is also the value Save treats as "no submission yet".
        /// </summary>
        public int CreateBasicSubmission(int jobId, int personId, string jobTitle, PersonSubmissionLevelRecordType recordType, int statusId)
        {
            var personSubmissionWorkspace = PersonSubmissionManager.CreateWorkSpaceForInsert(null);
            personSubmissionWorkspace.Item.JobId = jobId;
            personSubmissionWorkspace.Item.PersonId = personId;
            personSubmissionWorkspace.Item.JobTitle = jobTitle;
            personSubmissionWorkspace.Item.OriginalRecordType = recordType;
            personSubmissionWorkspace.Item.RecordType = recordType;
            personSubmissionWorkspace.Item.StatusListItemId = statusId;
            if (personSubmissionWorkspace.Commit() == false) return 0;
            return personSubmissionWorkspace.Item.Id;
        }

        /// <summary>
        /// Inserts the level through the super manager's SubmissionLevelManager. It returns the new
        /// level's id, or 0 when the commit fails.
        /// </summary>
        public int CreateBasicSubmissionLevel(int personSubmissionId, PersonSubmissionLevelRecordType recordType, int statusListItemId)
        {
            var linkWorkspace = PersonSubmissionSuperManager.SubmissionLevelManager.CreateWorkSpaceForInsert(null);
            linkWorkspace.Item.PersonSubmissionId = personSubmissionId;
            linkWorkspace.Item.RecordType = recordType;
            linkWorkspace.Item.StatusListItemId = statusListItemId;
            if (linkWorkspace.Commit() == false) return 0;
            return linkWorkspace.Item.Id;
        }

        #region Private Methods

        /// <summary>
        /// Writes the interview id into each caller-supplied link before inserting it, so the
        /// caller's objects are changed. It stops at the first failed commit, and an empty sequence
        /// returns true.
        /// </summary>
        private bool SaveInterviewers(int interviewId, IEnumerable<IRecordLink> interviewers)
        {
            foreach (IRecordLink interviewer in interviewers)
            {
                interviewer.TargetRecordId = interviewId;
                var interviewerWorkspace = InterviewRecordLinkManager.CreateWorkSpaceForInsert(interviewer);
                if (interviewerWorkspace.Commit() == false)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Passes the interview's person and job ids, a fixed null and true, then its company
        /// contact and company ids, in that positional order.
        /// </summary>
        private ICollection<IPersonSubmission> PersonSubmissions(IWorkspace<IInterview> interviewWorkspace)
        {
            return PersonSubmissionManager.Select(
                // Parameters
                interviewWorkspace.Item.PersonId,
                interviewWorkspace.Item.JobId,
                null,
                true,
                interviewWorkspace.Item.CompanyContactId,
                interviewWorkspace.Item.CompanyId);
        }

        #endregion 
	}
}
