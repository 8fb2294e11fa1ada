using Ixledor.Common.BusinessObjects;
using Ixledor.Common.BusinessObjects.Helpers;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Transactions;

namespace Ixledor.Dramevio.BusinessLogic
{
  /// <summary>
  /// Coordinates the submission, level and posting-history managers so multi-step writes can share
  /// one transaction.
  /// </summary>
  public class PersonSubmissionSuperManager : BaseSuperManager, IPersonSubmissionSuperManager
  {
    private IPersonSubmissionManager _personSubmissionManager;
    private IPersonSubmissionLevelManager _personSubmissionLevelManager;
    private IPersonSubmissionPostingHistoryManager _postingHistoryManager;

    public PersonSubmissionSuperManager() : base(userProxy: null, dataProxy: null, managerOptionMode: null)
    {
    }

    public PersonSubmissionSuperManager(IUserProxy userProxy, IDataProxy dataProxy, ManagerOptionMode? managerOptionMode = null) : base(userProxy, dataProxy, managerOptionMode)
    {
    }

    /// <summary>
    /// Sub-managers are created on first use and then reused, which keeps LastCommittedId and the
    /// workspaces on the same instance between steps.
    /// </summary>
    public IPersonSubmissionManager PersonSubmissionManager => this._personSubmissionManager ??
                                                               (this._personSubmissionManager = new PersonSubmissionManager(UserProxy, DataProxy));

    public IPersonSubmissionLevelManager PersonSubmissionLevelManager => this._personSubmissionLevelManager ??
                                                                         (this._personSubmissionLevelManager = new PersonSubmissionLevelManager(UserProxy, DataProxy));

    public IPersonSubmissionPostingHistoryManager PostingHistoryManager => this._postingHistoryManager ??
                                                                           (this._postingHistoryManager = new PersonSubmissionPostingHistoryManager(UserProxy, DataProxy));

    public bool AddNewSubmission(IPersonSubmission personSubmission, int levelStatusId, string levelNotes, PersonSubmissionLevelMethod submissionMethod)
    {
      // Runs inside a ReadCommitted transaction so the submission and its level are saved together
      // or not at all.
      return ExecuteIntoTransaction(() =>
      {
        //Create personSubmission work space
        var submissionWorkspace = this.PersonSubmissionManager.CreateWorkSpaceForInsert(personSubmission);

        //attempt commit personSubmission work space, only commit people submission level work space if succeed
        if (submissionWorkspace.Commit())
        {
          // LastCommittedId is read right after the commit so the new level links to the submission
          // just inserted; another commit on this manager in between would change it.
          var personSubmissionId = this.PersonSubmissionManager.LastCommittedId;
          var submissionLevelWorkspace = this.PersonSubmissionLevelManager.CreateWorkSpaceForInsert();
          //populate person submission level work space
          submissionLevelWorkspace.Item.PersonSubmissionId = personSubmissionId;
          submissionLevelWorkspace.Item.RecordType = personSubmission.RecordType;
          submissionLevelWorkspace.Item.StatusListItemId = levelStatusId;
          submissionLevelWorkspace.Item.Notes = levelNotes;
          return submissionLevelWorkspace.Commit(); //commit person submission level work space
        }
        return false;
      }, TransactionScopeOption.Required, System.Transactions.IsolationLevel.ReadCommitted, "AddNewSubmission");
    }

    /// <summary>
    /// Used by grid context menu "create cv" so that someone can create a cv from an existing one, 
    /// a duplicate existing one with somewhat modified records
    /// </summary>
    /// <returns>success</returns>
    public bool AddNewSubmissionFromExistingWorkspace(int levelStatusId, string levelNotes, PersonSubmissionLevelMethod submissionMethod)
    {
      // Runs inside a ReadCommitted transaction so the submission and its level are saved together
      // or not at all.
      return ExecuteIntoTransaction(() =>
      {  
        //must do a test that the workspaces is > 0  failure to do so will result in a false positive (error) when attempting to access index 0
        if (this.PersonSubmissionManager.WorkSpaceCount == 0) return false;
        //has to have atleast 1 workspace because it was cloned previously from the grid
        var submissionWorkspace = this.PersonSubmissionManager.WorkSpaces[0]; 
        // Record type is captured before Commit so the level copies the cloned submission's type.
        var personLvl = submissionWorkspace.Item.RecordType;
        //attempt commit personSubmission work space, only commit people submission level work space if succeed
        if (submissionWorkspace.Commit())
        {
          var personSubmissionId = this.PersonSubmissionManager.LastCommittedId;
          var submissionLevelWorkspace = this.PersonSubmissionLevelManager.CreateWorkSpaceForInsert();
          //populate person submission level work space
          submissionLevelWorkspace.Item.PersonSubmissionId = personSubmissionId;
          submissionLevelWorkspace.Item.RecordType = personLvl;
          submissionLevelWorkspace.Item.StatusListItemId = levelStatusId;
          submissionLevelWorkspace.Item.Notes = levelNotes;
          return submissionLevelWorkspace.Commit(); //commit person submission level work space
        }
        return false;
      }, TransactionScopeOption.Required, System.Transactions.IsolationLevel.ReadCommitted, "AddNewSubmissionFromExistingWorkspace");
    }

    

    /// <summary>
    /// CRUD operation, creates the submission, submission level and posting history entries
    /// with specific settings that pertain to a marketing submission
    /// </summary>
    /// <param name="personId">id of person to associate marketing submission with</param>
    /// <param name="contactId">main recipient id to associate cv posting history</param>
    /// <param name="userId">id of user who is tied to this transaction action</param>
    /// <param name="marketingEventId">the marketing event this is tied to</param>
    /// <param name="submissionLevelStatusId">the level status id of this marketedd cv for the logs to read</param>
    /// <param name="submissionNotes">free text field</param>
    /// <returns>id of the created posting history entry, null if the transaction failed</returns>
    public int? CreateMarketingSubmission(int personId, int contactId, int userId, int? marketingEventId, int submissionLevelStatusId, string submissionNotes)
    {
      // Three inserts share one transaction; any step returning false fails the whole operation
      // and the method returns null.
      if (!ExecuteIntoTransaction(() =>
      {
        #region Default person submission Work space creation
        var personSubmissionWorkspace = PersonSubmissionManager.CreateWorkSpaceForInsert();
        personSubmissionWorkspace.Item.PersonId = personId;
        personSubmissionWorkspace.Item.CompanyContactId = contactId;
        personSubmissionWorkspace.Item.IsActive = true;
        personSubmissionWorkspace.Item.RecordType = PersonSubmissionLevelRecordType.Marketing;
        personSubmissionWorkspace.Item.OriginalRecordType = PersonSubmissionLevelRecordType.Marketing;
        personSubmissionWorkspace.Item.CvMarketingEventId = marketingEventId;
        personSubmissionWorkspace.Item.StatusListItemId = submissionLevelStatusId;
        if(!personSubmissionWorkspace.Commit()) return false;
        #endregion
        #region Person Submission Level creation
        var personSubmissionLevelWorkspace = PersonSubmissionLevelManager.CreateWorkSpaceForInsert();
        // Relies on the submission commit just above so LastCommittedId holds the new submission's
        // id.
        personSubmissionLevelWorkspace.Item.PersonSubmissionId = PersonSubmissionManager.LastCommittedId; //binding the submissionlevel to it's parent submission
        personSubmissionLevelWorkspace.Item.RecordType = PersonSubmissionLevelRecordType.Marketing;
        personSubmissionLevelWorkspace.Item.StatusListItemId = submissionLevelStatusId;
        personSubmissionLevelWorkspace.Item.Notes = submissionNotes;
        if(!personSubmissionLevelWorkspace.Commit()) return false;
        #endregion
        #region Posting History Creation
        var postingHistoryWorkspace = PostingHistoryManager.CreateWorkSpaceForInsert();
        // Uses the workspace item's Id rather than LastCommittedId, which assumes Commit writes
        // the generated id back onto the item.
        postingHistoryWorkspace.Item.PersonSubmissionId = personSubmissionWorkspace.Item.Id;  //binding the posting history with it's parent submission
        postingHistoryWorkspace.Item.PostedByUserId = userId;
        postingHistoryWorkspace.Item.SendMethod = PersonSubmissionLevelMethod.Email;
        postingHistoryWorkspace.Item.MainRecipientCompanyContactId = contactId;
        postingHistoryWorkspace.Item.Status = SubmissionPostingStatus.Pending;
        postingHistoryWorkspace.Item.PostingType =  PersonSubmissionPostingType.New;
        postingHistoryWorkspace.Item.TargetTableId = DramevioTableId.CompanyContact;
        if(!postingHistoryWorkspace.Commit()) return false;
        #endregion

        return true;

      }, TransactionScopeOption.Required, System.Transactions.IsolationLevel.ReadCommitted,"CreateMarketingSubmission"))
        return null;
      // Read after the transaction completes; only the posting-history manager committed last, so
      // this is the new posting row's id.
      return PostingHistoryManager.LastCommittedId;
    }

    /// <summary>
    /// This method will add a new submission level when the submission already has levels AND we have a new plateau to add.  
    /// </summary>
    /// <param name="originalPersonSubmissionLevel">any existing level - this function will hijack the personId and submissionId to relate this to the new level</param>
    /// <param name="statusListItemId">status of the submission - if we need to add a new level because the status has changed too far, it should 
    /// be set to the correct new status for the record type</param>
    /// <param name="level">the new record type we want to add a new level AND cv name entry for</param>
    /// <returns>NULL if there is no new submission created</returns>
    public IPersonSubmissionLevel AddPromotion(IPersonSubmissionLevel originalPersonSubmissionLevel, int statusListItemId, PersonSubmissionLevelRecordType level)
    {
      #region  notes
      //we are not supposed to get a request to promote when one already exists, but to make sure we check make sure that the record isn't already higher anyway
      #endregion

      #region Pre validation
      if (level == PersonSubmissionLevelRecordType.Marketing)
        throw new Exception("Cannot use AddPromotion() for marketed levels");
      // Promotion happens only when the requested level is higher than the highest level the
      // person already has, which relies on the record-type enum ordering levels low to high.
      if(PersonSubmissionManager.GetMaximumLevelForPerson(originalPersonSubmissionLevel.PersonId ) >= level)
        return null;  //no promotion should be made, the new level already exists
      #endregion

      #region Duplicate submission level modifications with new params
      // The clone gets fresh audit information so the new level is recorded as a new row, not an
      // edit of the original.
      var duplicateSubmissionLevel = originalPersonSubmissionLevel.Clone(true);
      duplicateSubmissionLevel.InitialiseAuditInformation();
      //give same persubmission
      duplicateSubmissionLevel.PersonSubmissionId = originalPersonSubmissionLevel.PersonSubmissionId;
      duplicateSubmissionLevel.RecordType = level;
      duplicateSubmissionLevel.StatusListItemId = statusListItemId;
      #endregion

      // Returns null both when the promotion is not needed and when the insert fails.
      return PersonSubmissionLevelManager.AddNewLevel(duplicateSubmissionLevel) ? PersonSubmissionLevelManager.LastCommittedItem : null;
    }

    public bool UpdatePersonSubmissionStatus(System.Collections.Generic.IEnumerable<int> idList, SubmissionPostingStatus status)
    {
      // The modifying user comes from the static user proxy, not from the proxy this manager was
      // built with.
      return this.PostingHistoryManager.UpdateStatus(idList, status, StaticUserProxy.UserProxy.User.Id);
    }

    public bool UpdateSubmissionSource(int submissionId, int? recordSourceId, int modifiedUserId)
    {
      return this.PersonSubmissionManager.UpdateSubmissionSource(submissionId, recordSourceId, modifiedUserId);
    }
  }
}
