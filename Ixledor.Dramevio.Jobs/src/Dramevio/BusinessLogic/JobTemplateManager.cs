/*
 * Exposes job templates through the shared business-object manager: each query hands a call on the
 * job-template DAO to the base class's RunToAdaptor or RunToListAdaptor and returns the result as
 * IJobTemplate objects. Every constructor ends in the one that takes a DAO and an adaptor. That
 * constructor passes both to the base, keeps the DAO for the query methods and sets TableId.
 * Validation reaches the base through GetDataValidator, which builds a JobTemplateValidator bound
 * to this manager.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Validators;

namespace Ixledor.Dramevio.BusinessLogic
{
  public class JobTemplateManager : Common.Managers.BaseBusinessObjectManager<IJobTemplate, Ixledor.Dramevio.BusinessObjects.JobTemplate, IJobTemplateSelectDto, IJobTemplateDto>, IJobTemplateManager
  {
    // Data Access Object
    private readonly IJobTemplateDao _dao;

		#region Constructors...

		/// <summary>
		/// Declared without parameters so that new JobTemplateManager() binds here, because C#
		/// prefers an overload that needs no omitted optional arguments over the two all-optional
		/// constructors below.
		/// </summary>
		public JobTemplateManager()
			: this(new JobTemplateDao(), new Ixledor.Dramevio.Adaptors.JobTemplateAdaptor())
		{
		}

    public JobTemplateManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) 
      : this(new JobTemplateDao(dataProxy), new Ixledor.Dramevio.Adaptors.JobTemplateAdaptor(), managerOptionMode)
    {
    }

    public JobTemplateManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
      : this(new JobTemplateDao(dataProxy), new Ixledor.Dramevio.Adaptors.JobTemplateAdaptor(), managerOptionMode, userProxy)
		{
		}

		public JobTemplateManager(IJobTemplateDao dao, ICommonWorkspaceAdaptor<IJobTemplate, IJobTemplateSelectDto, IJobTemplateDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			_dao = dao;
			// Assigned only after the base constructor has returned, so code that runs inside the
			// base constructor does not yet see this value.
			TableId = 51;
		}
		#endregion

		#region ManagerGetters...

		protected override IBaseDataValidator<IJobTemplate> GetDataValidator()
		{
			// A new validator is built on each call and is given this manager instance.
			return new JobTemplateValidator(this);
		}

		#endregion

		public IJobTemplate SelectFirst(int id)
    {
      return RunToAdaptor(() => _dao.SelectFirst(id));
    }

    public ICollection<IJobTemplate> Select(int? companyId, int? categoryListItemId, int? industryListItemId,
                                             int? businessTypeListItemId, string jobTitle, IEnumerable<int> workTypeIdList, 
                                             int? careerLevelListItemId, int? jobFunctionListItemId)
    {
      // workTypeIdList reaches the DAO as the single string built by
      // ListHelper.ConvertIntListToCommaString, while the other filters pass through unchanged,
      // nulls included.
      return RunToListAdaptor(() => _dao.Select(companyId, categoryListItemId, industryListItemId, businessTypeListItemId, jobTitle, 
        ListHelper.ConvertIntListToCommaString(workTypeIdList), careerLevelListItemId, jobFunctionListItemId));
    }
    
  }
}
