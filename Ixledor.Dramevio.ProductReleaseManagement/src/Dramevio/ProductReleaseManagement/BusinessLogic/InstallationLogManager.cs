/*
 * Manages installation log records by giving the shared base manager a DAO and an adaptor for this
 * record type. Every constructor chains to the four-argument one, which hands the DAO to the base,
 * keeps its own typed reference and sets TableId. Select and SelectByProductReleaseId pass their
 * DAO queries to the base's RunToListAdaptor, which returns IInstallationLog collections.
 * ClearLogsForRelease calls the DAO directly and returns its result.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessLogic;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;
using Ixledor.Dramevio.ProductReleaseManagement.Adaptors;
using Ixledor.Dramevio.ProductReleaseManagement.DataAccessObjects;
using Ixledor.Dramevio.ProductReleaseManagement.Validators;

namespace Ixledor.Dramevio.ProductReleaseManagement.BusinessLogic
{
  public class InstallationLogManager :
    BaseBusinessObjectManager<IInstallationLog, Ixledor.Dramevio.ProductReleaseManagement.BusinessObjects.InstallationLog, IInstallationLogSelectDto,
      IInstallationLogDto>, IInstallationLogManager
  {
    private readonly IInstallationLogDao _dao;

    /// <summary>
    /// Passes a null data proxy to the DAO and leaves the option mode and user proxy at their
    /// defaults.
    /// </summary>
    public InstallationLogManager()
      : this(new InstallationLogDao(null), new InstallationLogAdaptor())
    {
    }

    /// <summary>
    /// Chains onward with a fresh DAO and adaptor, so the DAO given to the base and the one kept in
    /// _dao are the same instance.
    /// </summary>
    public InstallationLogManager(
      IDataProxy dataProxy = null,
      ManagerOptionMode? managerOptionMode = default(ManagerOptionMode?))
      : this(new InstallationLogDao(dataProxy), new InstallationLogAdaptor(), managerOptionMode, null)
    {
    }

    public InstallationLogManager(
      IUserProxy userProxy = null,
      IDataProxy dataProxy = null,
      ManagerOptionMode? managerOptionMode = default(ManagerOptionMode?))
      : this(new InstallationLogDao(dataProxy), new InstallationLogAdaptor(), managerOptionMode, userProxy)
    {
    }

    public InstallationLogManager(
      IInstallationLogDao dao,
      IAdaptor<IInstallationLog, IInstallationLogSelectDto, IInstallationLogDto> adaptor,
      ManagerOptionMode? managerOptionMode = default(ManagerOptionMode?),
      IUserProxy userProxy = null)
      : base(dao, adaptor, managerOptionMode, userProxy)
    {
      // Kept as IInstallationLogDao so the release-specific queries can be reached, which the
      // base's generic DAO reference does not expose.
      this._dao = dao;
      // Set here, so every instance has the same TableId whichever constructor built it.
      TableId = 40;
    }

    protected override IBaseDataValidator<IInstallationLog> GetDataValidator()
    {
      // The validator receives this manager instance.
      return new InstallationLogValidator(this);
    }

    public ICollection<IInstallationLog> Select(int? id = null)
    {
      return RunToListAdaptor(() => _dao.Select(id));
    }

    public ICollection<IInstallationLog> SelectByProductReleaseId(int releaseId, DateTimeOffset? lastLogDateTime)
    {
      // lastLogDateTime is passed through unchanged, and any filtering by it is done by the DAO.
      return RunToListAdaptor(() => _dao.SelectByProductReleaseId(releaseId, lastLogDateTime));
    }

    public bool ClearLogsForRelease(int releaseId)
    {
      // Skips RunToListAdaptor, so the boolean comes straight from the DAO.
      return _dao.ClearLogsForRelease(releaseId);
    }
  }
}
