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
  #region class ApplicantTypeLinkManager

  /// <summary>
  /// Manages the ApplicantTypeLink.
  /// </summary>
  /// <remarks>These are the methods that take Ids and Objects and perform additional
  /// business logic validation and call the Dao.
  /// </remarks>
  public class ApplicantTypeLinkManager : BaseBusinessObjectManager<
    IApplicantTypeLink,
    ApplicantTypeLink,
    IApplicantTypeLinkSelectDto,
    IApplicantTypeLinkDto>, IApplicantTypeLinkManager
  {
    #region Constructors

    /// <summary>
    /// Constructor.
    /// </summary>
    public ApplicantTypeLinkManager()
      : this(null, null)
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="dataProxy">The data proxy.</param>
    /// <param name="managerOptionMode">Manager option mode.</param>
    public ApplicantTypeLinkManager(Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy=null, ManagerOptionMode? managerOptionMode=null)
      : this(null, dataProxy, managerOptionMode)
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="userProxy">The user proxy</param>
    /// <param name="dataProxy">The data proxy</param>
    /// <param name="managerOptionMode">Manager option mode</param>
    public ApplicantTypeLinkManager(IUserProxy userProxy=null, Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy=null, ManagerOptionMode? managerOptionMode=null)
      : this(new ApplicantTypeLinkDao(dataProxy), new ApplicantTypeLinkAdaptor(), managerOptionMode, userProxy)
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="dao">The data access object</param>
    /// <param name="adaptor">The Adaptor</param>
    /// <param name="managerOptionMode">Manager option mode</param>
    /// <param name="userProxy">The user proxy</param>    
    public ApplicantTypeLinkManager(IApplicantTypeLinkDao dao, Common.Interfaces.Adaptors.ICommonWorkspaceAdaptor<IApplicantTypeLink, IApplicantTypeLinkSelectDto, IApplicantTypeLinkDto> adaptor=null, ManagerOptionMode? managerOptionMode=null, IUserProxy userProxy=null) : base(dao, adaptor, managerOptionMode, userProxy)
    {
      // The same dao is passed to the base constructor and kept here; both must refer to one
      // object so base operations and the typed queries hit the same data source.
      _dao = dao;
      // TableId identifies this record type to the shared base logic; it must match the
      // ApplicantTypeLink entry or work is recorded against the wrong table.
      TableId = (int)Dramevio.Lib.Common.DramevioTableId.ApplicantTypeLink;
    }

    #endregion   

    #region Private Members

    /// <summary>
    /// Kept as the interface type so the manager can issue the link queries that the base class
    /// does not expose.
    /// </summary>
    private readonly IApplicantTypeLinkDao _dao;

    #endregion    

    /// <summary>
    /// Links are looked up by the owning table and record, so one manager serves links from any
    /// table named by DramevioTableId.
    /// </summary>
    public ICollection<IApplicantTypeLink> Select(Dramevio.Lib.Common.DramevioTableId tableId, int recordId)
    {
      return RunToListAdaptor(() =>
      {
        // The dao takes the table id as an int, so the enum is cast here; its underlying value
        // must match the ids the dao stores.
        return _dao.Select((int)tableId, recordId);
      });
    }
    
    
    public IApplicantTypeLink SelectFirst(int id)
    {
      // The dao result is converted through the adaptor into the business interface before it is
      // returned.
      return RunToAdaptor(() =>
      {
        return _dao.SelectFirst(id);
      });
    }
    
    
    #region Validator

    /// <summary>
    /// The base class calls this to get the rules applied before data is saved; the validator is
    /// handed this manager so it can run lookups of its own.
    /// </summary>
    protected override IBaseDataValidator<IApplicantTypeLink> GetDataValidator()
    {
      return new ApplicantTypeLinkValidator(this);
    }

    #endregion
  }

  #endregion
}
