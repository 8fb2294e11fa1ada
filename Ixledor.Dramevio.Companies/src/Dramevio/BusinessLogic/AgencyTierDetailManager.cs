/*
 * Serves AgencyTierDetail records. The constructor chain ends by building an AgencyTierDetailDao
 * over the given data proxy and a new AgencyTierDetailAdaptor, then hands both to the base
 * manager. Each query wraps a dao call in a lambda passed to RunToAdaptor or RunToListAdaptor, so
 * the base converts the dao result before it reaches the caller. GetDataValidator supplies the
 * base with a validator bound to this manager.
 */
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
  #region class AgencyTierDetailManager

  /// <summary>
  /// Manages the AgencyTierDetail.
  /// </summary>
  /// <remarks>These are the methods that take Ids and Objects and perform additional
  /// business logic validation and call the Dao.
  /// </remarks>
  public class AgencyTierDetailManager : BaseBusinessObjectManager<
    IAgencyTierDetail,
    AgencyTierDetail,
    IAgencyTierDetailSelectDto,
    IAgencyTierDetailDto>, IAgencyTierDetailManager
  {
    #region Constructors

    /// <summary>
    /// Constructor.
    /// </summary>
    public AgencyTierDetailManager()
      : this(null, null)
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="dataProxy">The data proxy.</param>
    /// <param name="managerOptionMode">Manager option mode.</param>
    public AgencyTierDetailManager(Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy=null, ManagerOptionMode? managerOptionMode=null)
      : this(null, dataProxy, managerOptionMode)
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="userProxy">The user proxy</param>
    /// <param name="dataProxy">The data proxy</param>
    /// <param name="managerOptionMode">Manager option mode</param>
    public AgencyTierDetailManager(IUserProxy userProxy=null, Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy=null, ManagerOptionMode? managerOptionMode=null)
      : this(new AgencyTierDetailDao(dataProxy), new AgencyTierDetailAdaptor(), managerOptionMode, userProxy)
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="dao">The data access object</param>
    /// <param name="adaptor">The Adaptor</param>
    /// <param name="managerOptionMode">Manager option mode</param>
    /// <param name="userProxy">The user proxy</param>    
    public AgencyTierDetailManager(IAgencyTierDetailDao dao, Common.Interfaces.Adaptors.ICommonWorkspaceAdaptor<IAgencyTierDetail, IAgencyTierDetailSelectDto, IAgencyTierDetailDto> adaptor=null, ManagerOptionMode? managerOptionMode=null, IUserProxy userProxy=null) : base(dao, adaptor, managerOptionMode, userProxy)
    {
      // The dao is also kept under its own interface type, because SelectFirst, Select and
      // SelectCompany are declared on that interface.
      _dao = dao;
      // TableId records this manager's DramevioTableId entry as an int.
      TableId = (int)Dramevio.Lib.Common.DramevioTableId.AgencyTierDetail;
    }

    #endregion   

    #region Private Members

    private readonly IAgencyTierDetailDao _dao;

    #endregion    

    /// <summary>
    /// Looks up a single record by id. The dao call is deferred in a lambda, so RunToAdaptor
    /// decides when it runs and converts what it returns.
    /// </summary>
    public IAgencyTierDetail SelectFirst(int id)
    {
      return RunToAdaptor(() =>
      {
        return _dao.SelectFirst(id);
      });
    }
    
    /// <summary>
    /// Returns all tier details for one company, converted as a list by RunToListAdaptor.
    /// </summary>
    public ICollection<IAgencyTierDetail> Select(int companyId)
    {
      return RunToListAdaptor(() =>
      {
        return _dao.Select(companyId);
      });
    }
    
    /// <summary>
    /// Every filter goes to the dao unchanged. This manager neither checks the filters nor drops
    /// nulls, so the dao decides how a null filter or isCurrent is applied.
    /// </summary>
    public ICollection<IAgencyTierDetail> SelectCompany(string companyName, int? categoryListItemId, int? tierJobFunction, int? companyJobFunction, int? tierLevel, bool isCurrent)
    {
	  return RunToListAdaptor(() =>
	  {
            return _dao.SelectCompany(companyName, categoryListItemId, tierJobFunction, companyJobFunction, tierLevel, isCurrent);
      });
    }

    #region Validator

    protected override IBaseDataValidator<IAgencyTierDetail> GetDataValidator()
    {
      // The validator is given this manager so it can call back into it.
      return new AgencyTierDetailValidator(this);
    }

    #endregion
  }

  #endregion
}
