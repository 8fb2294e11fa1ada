/*
 * Serves paged, filtered lists of live jobs and the activity of a single job. Both Select
 * overloads flatten their filters into one long DAO call: id lists become strings through
 * ListHelper, enum options become int or byte codes, and the call runs through the base class's
 * RunToListAdaptor. The first overload takes every filter and the currency id from the caller. The
 * second reads the filters from an ILiveJobParameters object and takes the currency from the
 * settings manager resolved through IoC. SelectActivity bypasses the adaptor and returns the DAO's
 * result directly.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
  public class LiveJobManager : Common.Managers.BaseBusinessObjectManager<ILiveJob, Ixledor.Dramevio.BusinessObjects.LiveJob, ILiveJobSelectDto>, ILiveJobManager
  {
    // Data Access Object
    private readonly ILiveJobDao _dao;

		#region Constructors...

		/// <summary>
		/// Lets new LiveJobManager() bind here rather than fall into ambiguity between the two
		/// all-optional constructors.
		/// </summary>
		public LiveJobManager()
			: this(new LiveJobDao(), new Ixledor.Dramevio.Adaptors.LiveJobAdaptor())
		{
		}

    public LiveJobManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) 
      : this(new LiveJobDao(dataProxy), new Ixledor.Dramevio.Adaptors.LiveJobAdaptor(), managerOptionMode)
    {
    }

    public LiveJobManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
      : this(new LiveJobDao(dataProxy), new Ixledor.Dramevio.Adaptors.LiveJobAdaptor(), managerOptionMode, userProxy)
		{
		}

		public LiveJobManager(ILiveJobDao dao, IAdaptor<ILiveJob, ILiveJobSelectDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
			: base(dao, adaptor, managerOptionMode, userProxy)
		{
			// Unlike the job template managers, this constructor assigns no TableId, and the class
			// gives no GetDataValidator override.
			_dao = dao;
		}
		#endregion


    public IEnumerable<ILiveJob> Select(IEnumerable<int> userIdList, UserFilterMultiOption userSelectionOption, int? companyId, int? companyContactId, bool isContract, bool isPermanent, bool isTemporary, DateTime? createdFromDate, DateTime? createdToDate, int? agencyCompanyId, IEnumerable<int> jobFunctionListItemIdList, SearchValueType? jobFunctionListItemOption, IEnumerable<int> businessTypeListItemIdList, SearchValueType? businessTypeListItemOption, string reference, bool? justHotJobs, int startRow, int endRow, string jobTile, int sortColumn, SortOrder sortOrder, bool includeStats, int currencyId, decimal? probability, IEnumerable<int> jobStatusListItemIdList, SearchValueType? jobStatusListItemOption, bool isDeadlinePassed, bool includeCreatedByUser, bool includeObtainedByUser, bool includeOwnerByUser)
    {
      // Null search options collapse to the enum's default through GetValueOrDefault. For example,
      // a null jobFunctionListItemOption reaches the DAO as byte 0, and the byte? casts never
      // produce null. startRow and endRow pass through for paging, and sortOrder is sent as its
      // byte value.
      return RunToListAdaptor(() => _dao.Select(ListHelper.ConvertIntListToCommaString(userIdList), (int)userSelectionOption, companyId, companyContactId, isContract, isPermanent, isTemporary, createdFromDate, createdToDate, agencyCompanyId, ListHelper.ConvertIntListToCommaString(jobFunctionListItemIdList), (byte)jobFunctionListItemOption.GetValueOrDefault(), ListHelper.ConvertIntListToCommaString(businessTypeListItemIdList), (byte?)businessTypeListItemOption.GetValueOrDefault(), reference, justHotJobs, startRow, endRow, jobTile, sortColumn, (byte)sortOrder, includeStats, currencyId, probability, ListHelper.ConvertIntListToCommaString(jobStatusListItemIdList), (byte?)jobStatusListItemOption.GetValueOrDefault(), isDeadlinePassed, includeCreatedByUser, includeObtainedByUser, includeOwnerByUser));
    }

    public IEnumerable<ILiveJob> Select(ILiveJobParameters parameters, int startRow, int endRow)
    {
      // Resolved on every call, before RunToListAdaptor runs, so the currency comes from the
      // current settings and not from the caller as in the other overload.
      var currencyId = IoC.Resolve<ISettingSuperManager>().DefaultCurrencyId;
      // Uses the same argument order as the other overload, with each filter read from parameters.
      // parameters is read only inside the lambda passed to RunToListAdaptor.
      return RunToListAdaptor(() => _dao.Select(ListHelper.ConvertIntListToCommaString(parameters.UserIdList), (int)parameters.UserOption, parameters.CompanyId, parameters.CompanyContactId, parameters.IsContract, parameters.IsPermanent, parameters.IsTemporary, parameters.CreatedFromDate, parameters.CreatedToDate, parameters.AgencyCompanyId, ListHelper.ConvertIntListToCommaString(parameters.JobFunctionListItemIdList), (byte)parameters.JobFunctionListItemOption.GetValueOrDefault(), ListHelper.ConvertIntListToCommaString(parameters.BusinessTypeListItemIdList), (byte?)parameters.BusinessTypeListItemOption.GetValueOrDefault(), parameters.Reference, parameters.IsJustHotJobs, startRow, endRow, parameters.JobTitle, parameters.SortColumn, (byte)parameters.SortOrder, parameters.IsIncludeStats, currencyId, parameters.Probability, ListHelper.ConvertIntListToCommaString(parameters.JobStatusListItemIdList), (byte?)parameters.JobStatusListItemOption.GetValueOrDefault(), parameters.IsDeadlinePassed, parameters.IncludeCreatedBy, parameters.IncludeObtainedBy, parameters.IncludeOwnedBy));
    }

    public ILiveJobActivity SelectActivity(int jobId)
    {
      // Returns the DAO's ILiveJobActivity as it comes, without the adaptor wrapping that the
      // other queries use.
      return _dao.SelectActivity(jobId);
    }
    
  }
}
