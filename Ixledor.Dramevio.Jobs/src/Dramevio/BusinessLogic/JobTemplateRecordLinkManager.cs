/*
 * Manages job-template record links with the same base-manager pattern as the job template
 * manager. The constructors chain to one that gives the DAO and adaptor to the base, keeps the DAO
 * and sets TableId to 319. Queries run their DAO calls through RunToAdaptor or RunToListAdaptor. A
 * lookup goes either by link id or by the linked table and record, with the table given as a
 * DramevioTableId.
 */
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
  /// <summary>
  /// Manager for links between a job template and a record in another table, where the other table
  /// is named by a DramevioTableId.
  /// </summary>
  public class JobTemplateRecordLinkManager : Common.Managers.BaseBusinessObjectManager<IJobTemplateRecordLink, Ixledor.Dramevio.BusinessObjects.JobTemplateRecordLink, IJobTemplateRecordLinkSelectDto, IJobTemplateRecordLinkDto>, IJobTemplateRecordLinkManager
  {
    // Data Access Object
    private readonly IJobTemplateRecordLinkDao _dao;

		#region Constructors...

		/// <summary>
		/// Needed so that new JobTemplateRecordLinkManager() resolves, since the two constructors
		/// below take only optional parameters.
		/// </summary>
		public JobTemplateRecordLinkManager()
			: this(new JobTemplateRecordLinkDao(), new Ixledor.Dramevio.Adaptors.JobTemplateRecordLinkAdaptor())
		{
		}

    public JobTemplateRecordLinkManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) 
      : this(new JobTemplateRecordLinkDao(dataProxy), new Ixledor.Dramevio.Adaptors.JobTemplateRecordLinkAdaptor(), managerOptionMode)
    {
    }

    /// <summary>
    /// userProxy comes first here but is passed last to the main constructor, and it reaches the
    /// base together with a new DAO built on dataProxy.
    /// </summary>
    public JobTemplateRecordLinkManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
      : this(new JobTemplateRecordLinkDao(dataProxy), new Ixledor.Dramevio.Adaptors.JobTemplateRecordLinkAdaptor(), managerOptionMode, userProxy)
		{
		}

		public JobTemplateRecordLinkManager(IJobTemplateRecordLinkDao dao, ICommonWorkspaceAdaptor<IJobTemplateRecordLink, IJobTemplateRecordLinkSelectDto, IJobTemplateRecordLinkDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			_dao = dao;
			// Set after the base constructor has run, so the base constructor itself does not see
			// this value.
			TableId = 319;
		}
		#endregion

		#region ManagerGetters...

		protected override IBaseDataValidator<IJobTemplateRecordLink> GetDataValidator()
		{
			// Each call constructs a fresh validator and hands it this manager instance.
			return new JobTemplateRecordLinkValidator(this);
		}

		#endregion

		public IJobTemplateRecordLink SelectFirst(int id)
    {
      return RunToAdaptor(() => _dao.SelectFirst(id));
    }

    public ICollection<IJobTemplateRecordLink> Select(DramevioTableId linkedTableId, int linkedRecordId)
    {
      // The DAO receives the table as the enum's underlying int value and linkedRecordId
      // unchanged.
      return RunToListAdaptor(() => _dao.Select((int)linkedTableId, linkedRecordId));
    }
    
  }
}
