/*
 * Exposes pre-placement records through the shared base manager. Every constructor funnels into
 * the one taking a data access object and adaptor, which hands both to the base class and also
 * keeps the object for direct queries. Queries run against that object, and their results pass
 * through the base class's adaptor helpers. Validation uses a validator built on each call.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Validators;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessLogic
{
  /// <summary>
  /// Manager for pre-placements; inserts are validated through PrePlacementValidator.
  /// </summary>
  public class PrePlacementManager : BaseBusinessObjectManager<IPrePlacement, PrePlacement, IPrePlacementSelectDto, IPrePlacementDto>, IPrePlacementManager
  {
    private readonly IPrePlacementDao _dao;
    /// <summary>
    /// Builds the data access object with no proxy argument and passes no option mode or user
    /// proxy.
    /// </summary>
    public PrePlacementManager()
      : this(new PrePlacementDao(), new PrePlacementAdaptor())
    {
    }
    /// <summary>
    /// Unlike the overload below, this one never forwards a user proxy, so the base class receives
    /// null for it.
    /// </summary>
    public PrePlacementManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
      : this(new PrePlacementDao(dataProxy), new PrePlacementAdaptor(), managerOptionMode)
    {
    }

    public PrePlacementManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
      : this(new PrePlacementDao(dataProxy), new PrePlacementAdaptor(), managerOptionMode, userProxy)
    {
    }

    /// <summary>
    /// The adaptor defaults to null when omitted, while the overloads above always supply a new
    /// PrePlacementAdaptor.
    /// </summary>
    public PrePlacementManager(IPrePlacementDao dao, ICommonWorkspaceAdaptor<IPrePlacement, IPrePlacementSelectDto, IPrePlacementDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
      : base(dao, adaptor, managerOptionMode, userProxy)
    {
      // Kept as the pre-placement interface so Select and SelectFirst can call its typed query
      // methods.
      this._dao = dao;
      // Table id passed to the base manager for this entity.
      this.TableId = (int)Lib.Common.DramevioTableId.PrePlacement;
    }
    public ICollection<IPrePlacement> Select(int? personId, int? jobId = null)
    {
      // The first filter is always passed as null, so only person and job narrow the result; a
      // null personId leaves that filter open.
      return this.RunToListAdaptor(() => this._dao.Select(null, personId, jobId));
    }

    public IPrePlacement SelectFirst(int id)
    {
      return this.RunToAdaptor(() => this._dao.SelectFirst(id));
    }

    protected override IBaseDataValidator<IPrePlacement> GetDataValidator()
    {
      // The validator is given this manager, and a fresh one is made on every call.
      return new PrePlacementValidator(this);
    }
  }
}
