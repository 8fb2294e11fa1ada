using System.Collections.Generic;
using System.Data;
using System.Transactions;

using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;

using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
  #region class AgencyApplicantSubmissionManager

  /// <summary>
  /// Manages the AgencyApplicantSubmission.
  /// </summary>
  /// <remarks>These are the methods that take Ids and Objects and perform additional
  /// business logic validation and call the Dao.
  /// </remarks>
  public class AgencyApplicantSubmissionManager : BaseBusinessObjectManager<
    IAgencyApplicantSubmission,
    AgencyApplicantSubmission,
    IAgencyApplicantSubmissionSelectDto,
    IAgencyApplicantSubmissionDto>, IAgencyApplicantSubmissionManager
  {

    #region Private Members

    /// <summary>
    /// Kept as the interface type so the manager can issue the submission queries that the base
    /// class does not expose.
    /// </summary>
    private readonly IAgencyApplicantSubmissionDao _dao;

    #endregion

    #region Constructors

    /// <summary>
    /// Constructor.
    /// </summary>
    public AgencyApplicantSubmissionManager()
      : this(null, null)
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="dataProxy">The data proxy.</param>
    /// <param name="managerOptionMode">Manager option mode.</param>
    public AgencyApplicantSubmissionManager(Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy=null, ManagerOptionMode? managerOptionMode=null)
      : this(null, dataProxy, managerOptionMode)
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="userProxy">The user proxy</param>
    /// <param name="dataProxy">The data proxy</param>
    /// <param name="managerOptionMode">Manager option mode</param>
    public AgencyApplicantSubmissionManager(IUserProxy userProxy=null, Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy=null, ManagerOptionMode? managerOptionMode=null)
      : this(new AgencyApplicantSubmissionDao(dataProxy), new AgencyApplicantSubmissionAdaptor(), managerOptionMode, userProxy)
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="dao">The data access object</param>
    /// <param name="adaptor">The Adaptor</param>
    /// <param name="managerOptionMode">Manager option mode</param>
    /// <param name="userProxy">The user proxy</param>    
    public AgencyApplicantSubmissionManager(IAgencyApplicantSubmissionDao dao, Common.Interfaces.Adaptors.ICommonWorkspaceAdaptor<IAgencyApplicantSubmission, IAgencyApplicantSubmissionSelectDto, IAgencyApplicantSubmissionDto> adaptor=null, ManagerOptionMode? managerOptionMode=null, IUserProxy userProxy=null) : base(dao, adaptor, managerOptionMode, userProxy)
    {
      // The same dao is passed to the base constructor and kept here; both must refer to one
      // object so base operations and the typed queries hit the same data source.
      _dao = dao;
      // TableId identifies this record type to the shared base logic; it must match the
      // AgencyApplicantSubmission entry or work is recorded against the wrong table.
      TableId = (int)Dramevio.Lib.Common.DramevioTableId.AgencyApplicantSubmission;
    }

    #endregion   

    public IAgencyApplicantSubmission SelectFirst(int id)
    {
      // The dao returns a data transfer object; RunToAdaptor converts it through the adaptor into
      // the business interface returned to callers.
      return RunToAdaptor(() =>
      {
        return _dao.SelectFirst(id);
      });
    }
    
    /// <summary>
    /// All three ids are passed straight to the dao with no check here, so any filtering or
    /// handling of zero ids rests with the dao.
    /// </summary>
    public ICollection<IAgencyApplicantSubmission> Select(int agencyCompanyId, int jobId, int agencyTierDetailId)
    {
      return RunToListAdaptor(() =>
      {
        return _dao.Select(agencyCompanyId, jobId, agencyTierDetailId);
      });
    }

    #region Validator

    /// <summary>
    /// The base class calls this to get the rules applied before data is saved; the validator is
    /// handed this manager so it can run lookups of its own.
    /// </summary>
    protected override IBaseDataValidator<IAgencyApplicantSubmission> GetDataValidator()
    {
      return new AgencyApplicantSubmissionValidator(this);
    }

    #endregion
  }

  #endregion
}
