/*
 * Records and updates posting history for person submissions. Reads go to a DAO and come back as
 * business objects. New entries are made by filling an insert workspace from the base manager and
 * committing it. Batch updates change status or recipients for sets of ids. The convenience
 * constructors all chain into the one taking a DAO, which passes DAO, adaptor, mode and user proxy
 * to the base class and also keeps the DAO for direct calls.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Validators;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessLogic
{
  public class PersonSubmissionPostingHistoryManager : BaseBusinessObjectManager<IPersonSubmissionPostingHistory, PersonSubmissionPostingHistory, IPersonSubmissionPostingHistorySelectDto, IPersonSubmissionPostingHistoryDto>, IPersonSubmissionPostingHistoryManager
  {
    /// <summary>
    /// Kept alongside the base class copy so the typed, table-specific DAO methods can be called
    /// without casting.
    /// </summary>
    private readonly IPersonSubmissionPostingHistoryDao _dao;

    public PersonSubmissionPostingHistoryManager()
      : this(new PersonSubmissionPostingHistoryDao(), new PersonSubmissionPostingHistoryAdaptor())
    {
    }

    /// <summary>
    /// Builds the DAO over the given data proxy; a null proxy is passed straight through to the DAO
    /// constructor.
    /// </summary>
    public PersonSubmissionPostingHistoryManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
      : this(new PersonSubmissionPostingHistoryDao(dataProxy), new PersonSubmissionPostingHistoryAdaptor(), managerOptionMode)
    {
    }

    public PersonSubmissionPostingHistoryManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
      : this(new PersonSubmissionPostingHistoryDao(dataProxy), new PersonSubmissionPostingHistoryAdaptor(), managerOptionMode, userProxy)
    {
    }

    public PersonSubmissionPostingHistoryManager(IPersonSubmissionPostingHistoryDao dao, ICommonWorkspaceAdaptor<IPersonSubmissionPostingHistory, IPersonSubmissionPostingHistorySelectDto, IPersonSubmissionPostingHistoryDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
      : base(dao, adaptor, managerOptionMode, userProxy)
    {
      this._dao = dao;
      // Tells the base manager which table these records belong to.
      this.TableId = (int)DramevioTableId.PersonSubmissionPostingHistory;
    }

    public IPersonSubmissionPostingHistory SelectFirst(int id)
    {
      // The DAO call goes in as a delegate, so the base manager runs it and maps the result
      // through the adaptor given at construction.
      return this.RunToAdaptor(() => this._dao.SelectFirst(id));
    }

    public ICollection<IPersonSubmissionPostingHistory> Select(int? personSubmissionId, int? jobId, int? userId, int? contactId, bool includeDraft, bool includeProcessing, bool includePending, bool includeSent, bool includeFailed, bool activeOnly)
    {
      // Each include flag is passed to the DAO unchanged; the status filtering happens there, not
      // here.
      return this.RunToListAdaptor(() => this._dao.Select(personSubmissionId, jobId, userId, contactId, includeDraft, includeProcessing, includePending, includeSent, includeFailed, activeOnly));
    }

    public ICollection<IPersonSubmissionPostingHistory> SelectByJobId(int jobId)
    {
      return this.RunToListAdaptor(() => this._dao.SelectByJobId(jobId));
    }

    public ICollection<IPersonSubmissionPostingHistory> SelectBySubmissionId(int personSubmissionId)
    {
      return this.RunToListAdaptor(() => this._dao.SelectBySubmissionId(personSubmissionId));
    }

    /// <summary>
    /// Status, target table and posting type are not set here and keep whatever the new insert
    /// workspace holds. The result is whether Commit succeeded.
    /// </summary>
    public bool AddNewPost(int personSubmissionId, PersonSubmissionLevelMethod sendMethod, PersonSubmissionLevelMethod submissionOption, int postedByUserId, int mainContactId)
    {
      var workspace = this.CreateWorkSpaceForInsert();
      workspace.Item.PersonSubmissionId = personSubmissionId;
      workspace.Item.SendMethod = sendMethod;
      workspace.Item.PostedByUserId = postedByUserId;
      workspace.Item.MainRecipientCompanyContactId = mainContactId;
      return workspace.Commit();
    }

    /// <summary>
    /// Same insert-and-commit pattern as AddNewPost, but every field is supplied by the caller. A
    /// null companyContactId leaves the main recipient empty.
    /// </summary>
    public bool CreatePostingHistory(int personSubmissionId, int postedByUserId, PersonSubmissionLevelMethod submissionMethod, SubmissionPostingStatus postingStatus, int? companyContactId, DramevioTableId targetTableId, PersonSubmissionPostingType postingType)
    {
      var workspace = CreateWorkSpaceForInsert();
      workspace.Item.PersonSubmissionId = personSubmissionId;
      workspace.Item.PostedByUserId = postedByUserId;
      workspace.Item.SendMethod = submissionMethod;
      workspace.Item.Status = postingStatus;
      workspace.Item.MainRecipientCompanyContactId = companyContactId;
      workspace.Item.TargetTableId = targetTableId;
      workspace.Item.PostingType = postingType;
      return workspace.Commit();

    }

    /// <summary>
    /// sets posting statuses 
    /// </summary>
    /// <param name="idList">collection of id's to modify</param>
    /// <param name="status">e.g. Send or Fail, via enumeration</param>
    public bool UpdateStatus(IEnumerable<int> idList, SubmissionPostingStatus status, int modifiedUserId)
    {
      // The ids are joined into one comma string so the whole set goes to the DAO in a single
      // call, and the enum goes as its byte value.
      return this._dao.UpdateStatus(ListHelper.ConvertIntListToCommaString(idList), (byte)status, modifiedUserId);
    }

    public bool UpdateStatusAndRecipients(int userId, IEnumerable<int> postingHistoryIdList, IEnumerable<int> contactIdList)
    {
      // Both id collections are turned into comma strings the same way, and the user id goes
      // first.
      return this._dao.UpdateStatusAndRecipients(userId,ListHelper.ConvertIntListToCommaString(postingHistoryIdList),ListHelper.ConvertIntListToCommaString(contactIdList));
    }

    public bool UpdateRecipients(int postingHistoryId, IEnumerable<int> recipientContactIdList, int createdUserId)
    {
      // Applies the whole recipient list to one posting history entry in one DAO call.
      return this._dao.UpdateRecipients(postingHistoryId, ListHelper.ConvertIntListToCommaString(recipientContactIdList), createdUserId);
    }

    protected override IBaseDataValidator<IPersonSubmissionPostingHistory> GetDataValidator()
    {
      // The validator is given this manager, so its checks can use this manager's own queries.
      return new PersonSubmissionPostingHistoryValidator(this);
    }
  }
}
