/*
 * Manages feature settings loaded through a DAO on top of the base business-object manager. It
 * reads rows into Items, resolves single settings by control id, filters them down to what one
 * user may use, and saves edits. The user context lives in _userId, which the int constructor or
 * Select(int?) sets; RunLazyLoading and SaveFeatureSetting both read it, so choose the user before
 * loading or saving. Named properties look settings up by fixed ids in Items and fall back to one
 * shared disabled setting when no row is loaded.
 */
namespace Ixledor.Dramevio.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common.BusinessObjects;
    using Common.Interfaces.Adaptors;
    using Common.Interfaces.BusinessObjects;
    using Common.Interfaces.DataAccessObjects;
    using Common.Interfaces.Managers;
    using Common.Interfaces.Validators;
    using Common.Lib.Enums;
    using Common.Lib.Types;
    using Common.Managers;
    using Interfaces.Settings.BusinessLogic;
    using Interfaces.Settings.BusinessObjects;
    using Interfaces.Settings.DataAccessObjects;
    using Interfaces.Settings.DataTransferObjects;
    using Lib.FeatureSettingGuids;
    using BusinessObjects;
    using DataAccessObjects;
    using DataTransferObjects;
    using Adaptors;
    using Validators;

    /// <summary>
    /// FeatureSetting Manager class
    /// </summary>
    public class FeatureSettingManager : BaseBusinessObjectManager<IFeatureSetting, FeatureSetting, IFeatureSettingSelectDto, IFeatureSettingDto>, IFeatureSettingManager
    {
        #region Member Variables
        /// <summary>
        /// Guid-to-name lookup used by FeatureNameFromId; it stays null until the
        /// FeaturesNameByGuid getter first builds it.
        /// </summary>
        private Dictionary<Guid, string> _featuresNameByGuid;
        private readonly IFeatureSettingDao _dao;
        /// <summary>
        /// User context for loading and saving. Only the int constructor and Select(int?) assign
        /// it, so setting the public UserId property alone does not change what RunLazyLoading
        /// loads or how SaveFeatureSetting branches.
        /// </summary>
        private int? _userId;
        /// <summary>
        /// Shared fallback returned by FeatureSettingByGuid for ids with no loaded row; it is
        /// created on the first miss and then reused.
        /// </summary>
        private IFeatureSetting _defaultValue;
        #endregion

        #region Constructor(s)

        /// <summary>
        /// primary constructor
        /// </summary>
        /// <param name="userId"></param>
        public FeatureSettingManager(int userId) : this(new FeatureSettingDao(), new FeatureSettingAdaptor(), ManagerOptionMode.AllowEditing)
        {
            // Both the field and the public UserId property are set here.
            _userId = userId;
            UserId = userId;
        }
        
		/// <summary>
		/// Default constructor.
		/// </summary>
		public FeatureSettingManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new FeatureSettingDao(dataProxy), new FeatureSettingAdaptor(), managerOptionMode)
		{ }

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="userProxy"></param>
		/// <param name="dataProxy"></param>
		/// <param name="managerOptionMode"></param>
		public FeatureSettingManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null) : this(new FeatureSettingDao(dataProxy), new FeatureSettingAdaptor(), managerOptionMode, userProxy)
		{ }

		/// <summary>
		/// Default constructor.
		/// </summary>
		public FeatureSettingManager(IFeatureSettingDao dao, ICommonWorkspaceAdaptor<IFeatureSetting, IFeatureSettingSelectDto, IFeatureSettingDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
		{
			// The typed DAO is kept here as well as in the base so that Select can pass a user id,
			// which the base manager's DAO contract does not take.
			_dao = dao;
		}
        #endregion

        /// <summary>
        /// Indexer
        /// </summary>
        /// <param name="guid">The Guid of the FeatureSetting to retrieve</param>
        /// <returns>a FeatureSetting from this Ixledor.Dramevio.BusinessLogic.FeatureSettingManager with the given Guid</returns>
        public IFeatureSetting this[Guid guid] => Items.FirstOrDefault(i => i.ControlId == guid);

        /// <summary>
        /// The UserId.
        /// </summary>
        public int? UserId { get; set; }

        /// <summary>
        /// Each of these properties rescans Items on every access, with no caching. A missing id
        /// yields the shared disabled default, not null, so callers can read IsAvailable without a
        /// null check.
        /// </summary>
        public IFeatureSetting RecordGroup => FeatureSettingByGuid(FeatureSettingGuid.RecordGroup);

        public IFeatureSetting PermanentPlacement => FeatureSettingByGuid(FeatureSettingGuid.PermanentPlacement);

        public IFeatureSetting ContractPlacement => FeatureSettingByGuid(FeatureSettingGuid.ContractPlacement);

        public IFeatureSetting TemporaryPlacement => FeatureSettingByGuid(FeatureSettingGuid.TemporaryPlacement);

        public IFeatureSetting PlacementCommission => FeatureSettingByGuid(FeatureSettingGuid.PlacementCommission);

        public IFeatureSetting UserField => FeatureSettingByGuid(FeatureSettingGuid.UserField);

        public IFeatureSetting CompanyCompliance => FeatureSettingByGuid(FeatureSettingGuid.CompanyCompliance);

        public IFeatureSetting ExtendedKeyword => FeatureSettingByGuid(FeatureSettingGuid.ExtendedKeyword);

        public IFeatureSetting CombineKeyword => FeatureSettingByGuid(FeatureSettingGuid.CombineKeyword);

        public IFeatureSetting AccessGroup => FeatureSettingByGuid(FeatureSettingGuid.AccessGroup);

        public IFeatureSetting UserGroup => FeatureSettingByGuid(FeatureSettingGuid.UserGroup);

        public IFeatureSetting Team => FeatureSettingByGuid(FeatureSettingGuid.Team);

        public IFeatureSetting Interview => FeatureSettingByGuid(FeatureSettingGuid.Interview);

        public IFeatureSetting InterviewExtra => FeatureSettingByGuid(FeatureSettingGuid.InterviewExtra);

        /// <summary>
        /// Brand and Brands both look up the Brands id, so they return the same setting.
        /// </summary>
        public IFeatureSetting Brand => FeatureSettingByGuid(FeatureSettingGuid.Brands);

        public IFeatureSetting Media => FeatureSettingByGuid(FeatureSettingGuid.Media);

        public IFeatureSetting ApplicantExclusion => FeatureSettingByGuid(FeatureSettingGuid.ApplicantExclusion);

        /// <summary>
        /// ApplicantReference and Reference both look up the Reference id and return the same
        /// setting.
        /// </summary>
        public IFeatureSetting ApplicantReference => FeatureSettingByGuid(FeatureSettingGuid.Reference);

        public IFeatureSetting ReportBase => FeatureSettingByGuid(FeatureSettingGuid.ReportBase);

        public IFeatureSetting BusinessActivityReport => FeatureSettingByGuid(FeatureSettingGuid.BusinessActivityReport);

        public IFeatureSetting CompanyStatisticsReport => FeatureSettingByGuid(FeatureSettingGuid.CompanyStatisticsReport);

        /// <summary>
        /// The lookup id here is PersonSubmissionReport, which differs from the property name.
        /// </summary>
        public IFeatureSetting CvSubmissionReport => FeatureSettingByGuid(FeatureSettingGuid.PersonSubmissionReport);

        public IFeatureSetting StartersReport => FeatureSettingByGuid(FeatureSettingGuid.StartersReport);

        public IFeatureSetting FinishersReport => FeatureSettingByGuid(FeatureSettingGuid.FinishersReport);

        public IFeatureSetting InterviewsReport => FeatureSettingByGuid(FeatureSettingGuid.InterviewsReport);

        public IFeatureSetting KpiActivityReport => FeatureSettingByGuid(FeatureSettingGuid.KpiActivityReport);

        public IFeatureSetting PlacementStatisticsReport => FeatureSettingByGuid(FeatureSettingGuid.PlacementStatisticsReport);

        public IFeatureSetting JobStatisticsReport => FeatureSettingByGuid(FeatureSettingGuid.JobStatisticsReport);

        public IFeatureSetting LeadsReport => FeatureSettingByGuid(FeatureSettingGuid.LeadsReport);

        public IFeatureSetting HolidayAccrualReport => FeatureSettingByGuid(FeatureSettingGuid.HolidayAccrualReport);

        public IFeatureSetting KpiBusinessDevelopmentLeadsGenerated => FeatureSettingByGuid(FeatureSettingGuid.KpiBusinessDevelopmentLeadsGenerated);

        public IFeatureSetting Brands => FeatureSettingByGuid(FeatureSettingGuid.Brands);

        public IFeatureSetting ApplicantClearance => FeatureSettingByGuid(FeatureSettingGuid.ApplicantClearance);

        public IFeatureSetting CreditChecking => FeatureSettingByGuid(FeatureSettingGuid.CreditChecking);

        public IFeatureSetting Reference => FeatureSettingByGuid(FeatureSettingGuid.Reference);

        public IFeatureSetting ApplicantScan => FeatureSettingByGuid(FeatureSettingGuid.ApplicantScan);

        public IFeatureSetting RetainedJob => FeatureSettingByGuid(FeatureSettingGuid.RetainedJob);

        public IFeatureSetting JobScan => FeatureSettingByGuid(FeatureSettingGuid.JobScan);

        public IFeatureSetting Lead => FeatureSettingByGuid(FeatureSettingGuid.Lead);

        public IFeatureSetting Timesheet => FeatureSettingByGuid(FeatureSettingGuid.Timesheet);

        public IFeatureSetting CvMarketing => FeatureSettingByGuid(FeatureSettingGuid.CvMarketing);

        public IFeatureSetting PreRegisteredApplicant => FeatureSettingByGuid(FeatureSettingGuid.PreRegisteredApplicant);

        public IFeatureSetting SplitFee => FeatureSettingByGuid(FeatureSettingGuid.SplitFee);

        public IFeatureSetting JobProject => FeatureSettingByGuid(FeatureSettingGuid.JobProject);

        public IFeatureSetting CostCentre => FeatureSettingByGuid(FeatureSettingGuid.CostCentre);

        public IFeatureSetting CompanyOrganisationChart => FeatureSettingByGuid(FeatureSettingGuid.CompanyOrganisationChart);

        public IFeatureSetting SiteAddressLinking => FeatureSettingByGuid(FeatureSettingGuid.SiteAddressLinking);

        public IFeatureSetting InteractiveCvScan => FeatureSettingByGuid(FeatureSettingGuid.InteractiveCvScan);

        public IFeatureSetting GeoLocation => FeatureSettingByGuid(FeatureSettingGuid.GeoLocation);

        public IFeatureSetting PlacementDaysOff => FeatureSettingByGuid(FeatureSettingGuid.PlacementDaysOff);

        public IFeatureSetting RecordAlert => FeatureSettingByGuid(FeatureSettingGuid.RecordAlert);

        public IFeatureSetting MergeEmailDocument => FeatureSettingByGuid(FeatureSettingGuid.MergeEmailDocument);

        public IFeatureSetting Compliancy => FeatureSettingByGuid(FeatureSettingGuid.Compliancy);

        public IFeatureSetting PlacementRebate => FeatureSettingByGuid(FeatureSettingGuid.PlacementRebate);

        public IFeatureSetting TemporaryJobStatus => FeatureSettingByGuid(FeatureSettingGuid.TemporaryJobStatus);

        public IFeatureSetting JobCategory => FeatureSettingByGuid(FeatureSettingGuid.JobCategory);

        public IFeatureSetting BulkExtendPlacement => FeatureSettingByGuid(FeatureSettingGuid.BulkExtendPlacement);

        public IFeatureSetting ApplicantAlert => FeatureSettingByGuid(FeatureSettingGuid.ApplicantAlert);

        public IFeatureSetting JobShortlist => FeatureSettingByGuid(FeatureSettingGuid.JobShortlist);

        public IFeatureSetting JobApplied => FeatureSettingByGuid(FeatureSettingGuid.JobApplied);

        public IFeatureSetting Education => FeatureSettingByGuid(FeatureSettingGuid.Education);

        /// <summary>
        /// The lookup id here is DiskSpaceWarning, which differs from the property name.
        /// </summary>
        public IFeatureSetting DiscSpaceWarningTask => FeatureSettingByGuid(FeatureSettingGuid.DiskSpaceWarning);

        public IFeatureSetting TimesheetReminder => FeatureSettingByGuid(FeatureSettingGuid.TimesheetReminder);

        public IFeatureSetting TextTrigger => FeatureSettingByGuid(FeatureSettingGuid.TextTrigger);

        /// <summary>
		/// Select retrieves all of the FeatureSettings held by Ixledor.Dramevio.BusinessLogic.FeatureSettingManager.Items
		/// </summary>
		/// <returns>An IList with IFeatureSetting items</returns>
		public ICollection<IFeatureSetting> Select(int? userId)
        {
            // Storing the id makes later lazy reloads and SaveFeatureSetting use this user. The
            // public UserId property is left untouched, so a later parameterless Select() may load
            // for a different user.
            _userId = userId;
            // The nullable id is passed straight to the DAO, and the rows it returns go through
            // the base RunToListAdaptor.
            return RunToListAdaptor(() => _dao.Select(userId));
        }

        public ICollection<IFeatureSetting> GetOnlyAllowed(int userId, ICollection<IFeatureSetting> items = null)
        {
            // The time is captured once so the denial pass and the allow pass test the same
            // instant. It is local time, not UTC.
            var currentDateTime = DateTime.Now;
            if (items == null) items = Items;

            // A row counts as a denial only if it is agency controlled, not available, owned by
            // exactly this user and in date range now. A global row (UserId null) never matches,
            // because null == userId is false.
            var deniedFeatures = items
                .Where(item =>
                    (item.IsAgencyControlled && !item.IsAvailable &&
                    item.UserId == userId && new RangeDates(item.StartDate, item.EndDate).IsOverlapClosed(currentDateTime))
                )
                .ToList();

            // A row is allowed if it is agency controlled, available, global or owned by this
            // user, in range, and its ControlId was not denied. Example: ControlId X has an
            // available global row and an unavailable in-range row for user 5. User 5 gets nothing
            // for X, while user 7 gets the global row. If a global row and a user row are both
            // allowed, both are returned.
            return items
                .Where(item => (item.IsAgencyControlled && item.IsAvailable &&
                                (!item.UserId.HasValue || item.UserId == userId) &&
                                new RangeDates(item.StartDate, item.EndDate).IsOverlapClosed(currentDateTime)) &&
                                deniedFeatures.All(i => i.ControlId != item.ControlId)
                       )
                .ToList();
        }

        public override int GetHashCode()
        {
            // unchecked makes the multiply-by-397 mixing wrap on overflow instead of throwing,
            // even under checked compilation.
            unchecked
            {
                // Null reference members contribute 0. The nullable ints hash to 0 when they have
                // no value.
                var hashCode = _featuresNameByGuid != null ? _featuresNameByGuid.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ (_dao != null ? _dao.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _userId.GetHashCode();
                hashCode = (hashCode * 397) ^ (_defaultValue != null ? _defaultValue.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ UserId.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
		/// Select retrieves all of the FeatureSettings held by Ixledor.Dramevio.BusinessLogic.FeatureSettingManager.Items
		/// </summary>
		/// <returns>An IList with IFeatureSetting items</returns>
		public ICollection<IFeatureSetting> Select()
        {
            // This overload uses the public UserId property rather than _userId, and it does not
            // update _userId.
            return RunToListAdaptor(() => _dao.Select(UserId));
        }

        /// <summary>
        /// Checks if the feature is available for access
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public bool IsFeatureAvailable(Guid guid)
        {
            return true;
        }

        /// <summary>
        /// Checks if the feature is available for access
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="parentGuid"></param>
        /// <returns></returns>
        public bool IsFeatureAvailable(Guid guid, Guid parentGuid)
        {
            return true; 
        }

        /// <summary>
        /// Gets the name for a given feature guid
        /// </summary>
        /// <param name="guid"></param>
        /// <returns>the feature name or "Not found" if the guid is unkown</returns>
        public string FeatureNameFromId(Guid guid)
        {
            // An unknown guid returns the fixed text instead of throwing KeyNotFoundException. The
            // dictionary is built on first access to FeaturesNameByGuid.
            if (!FeaturesNameByGuid.ContainsKey(guid))
            {
                return "Not found";
            }
            return FeaturesNameByGuid[guid];
        }

        /// <summary>
        /// Gets the FeatureSetting by controlId from the manager items
        /// </summary>
        /// <param name="guid">ControlId</param>
        /// <param name="userId">UserId</param>
        /// <returns>IFeatureSetting</returns>
        public IFeatureSetting FeatureByControlId(Guid guid, int? userId = null)
        {
            // First throws InvalidOperationException when no loaded item has this ControlId,
            // unlike the indexer, which returns null. Given a user, that user's row wins over the
            // global row, and other users' rows are skipped.
            return Items.Where(x => x.ControlId == guid && (!userId.HasValue || !x.UserId.HasValue || x.UserId == userId))
                        .OrderBy(x => userId.HasValue && !x.UserId.HasValue).First();
        }

        /// <summary>
        /// Saves the feature setting
        /// – If the _userId exists, and featureSetting.UserId == null; new featureSetting will be create for UserId set on _userId
        /// – If the _userId doesn't exists, updating featureSetting with specified UserId
        /// </summary>
        /// <param name="featureSetting"></param>
        /// <param name="isAvailable"></param>
        /// <param name="isControlled"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public bool SaveFeatureSetting(
            IFeatureSetting featureSetting, 
            bool isAvailable, 
            bool isControlled, 
            DateTime? startDate, 
            DateTime? endDate)
        {
            if (featureSetting == null)
            {
                // A plain Exception is thrown, not ArgumentNullException, so handlers catching
                // only ArgumentNullException will not catch it.
                throw new Exception("Must pass a feature setting");
            }

            IWorkspace<IFeatureSetting> workspace = null;
            IFeatureSetting globalFeature = null;

            // Example: in a manager for user 5, saving a global row (UserId null) takes the insert
            // branch and creates a user-5 row. Saving a row whose UserId is already set, or saving
            // from a manager with no user context, edits that row in place.
            if (!_userId.HasValue || featureSetting.UserId.HasValue)
            {
                workspace = CreateWorkSpaceForModification(featureSetting);
            }
            else
            {
                // The new row copies only ControlId and ParentControlId from the source. The dates
                // and flags come from the arguments below, like the modify path.
                workspace = CreateWorkSpaceForInsert();
                workspace.Item.ControlId = featureSetting.ControlId;
                workspace.Item.UserId = _userId;
                workspace.Item.ParentControlId = featureSetting.ParentControlId;

                // The first loaded row with the same ControlId is captured before commit, so it
                // can be dropped if the per-user row is saved.
                globalFeature = Items.FirstOrDefault(obj => obj.ControlId == featureSetting.ControlId);
            }

            // Both branches apply the four argument values to the workspace item, so null dates
            // are written as null rather than left unchanged.
            workspace.Item.EndDate = endDate;
            workspace.Item.StartDate = startDate;
            workspace.Item.IsAgencyControlled = isControlled;
            workspace.Item.IsAvailable = isAvailable;

            var result = workspace.Commit();
            // RemoveItem is called only when the commit succeeded and the insert branch ran. A
            // failed commit leaves the global row in Items.
            if (result && globalFeature != null) RemoveItem(globalFeature);
            return result;
        }

        public bool UpdateExtendedFeatureSettings(IEnumerable<IFeatureSetting> sourceFeatureSettings)
        {
            return true;
        }

        /// <summary>
        /// Gets the DataValidator.
        /// </summary>
        /// <returns>An Ixledor.Common.Interfaces.Validators.IBaseDataValidator with the same T as this Ixledor.Common.Managers.BaseBusinessObjectManager&lt;T,J,K,T&gt;</returns>
        protected override IBaseDataValidator<IFeatureSetting> GetDataValidator()
        {
            // A new validator is built for each call and given this manager, so it can consult the
            // manager's state.
            return new FeatureSettingValidator(this);
        }

        /// <summary>
        /// RunLazyLoading retrives all of the data that has been selected by SelectDto
        /// </summary>
        protected override void RunLazyLoading()
        {
            // The reload uses the _userId field, not the UserId property. If neither the int
            // constructor nor Select(int?) has run, null is passed to the DAO.
            Select(_userId);
        }

        protected bool Equals(FeatureSettingManager other)
        {
            // This compares the same five members that GetHashCode mixes, so equal managers hash
            // alike. The dictionary, DAO and default setting compare through their own Equals,
            // which for Dictionary is reference equality.
            return Equals(_featuresNameByGuid, other._featuresNameByGuid) &&
                   Equals(_dao, other._dao) && _userId == other._userId &&
                   Equals(_defaultValue, other._defaultValue) && UserId == other.UserId;
        }

        private Dictionary<Guid, string> FeaturesNameByGuid
        {
            get
            {
                // The table is built once per manager on first use and returned from then on.
                if (_featuresNameByGuid != null) return _featuresNameByGuid;
                _featuresNameByGuid = new Dictionary<Guid, string>
                {
                    {new Guid("051B36C0-8B24-4D75-9CCC-0A91DF86194D"), "Child of Parent 1"},
                    {new Guid("D2F3792E-EFBF-4B2F-9523-3A46C07E4907"), "Parent1"},
                    {new Guid("D244AA58-98C4-4ACD-9F29-D0569A491440"), "Child of Parent 2"},
                    {new Guid("EAFD5634-D2F2-4176-804B-19A3457E94A7"), "Parent 2"},
                    {new Guid("5BD8B5BF-59E5-46C3-B20B-150E3B13813A"), "Parent 3"},
                    {new Guid("51E755A2-00EC-4A1A-BDFD-58A4BE0A0DCF"), "Parent 4"}
                };

                return _featuresNameByGuid;
            }
        }

        private IFeatureSetting FeatureSettingByGuid(Guid guid)
        {
            // This is a linear scan. When several loaded rows share the ControlId, such as a
            // global and a per-user row, the first in Items wins.
            var result = Items.FirstOrDefault(obj => obj.ControlId == guid);

            // If there's no value for the specified featureSetting it's better disabled to avoid any chances for the feature to be enabled
            if (result == null && (_defaultValue == null))
            {
                // One instance is shared by every later miss, so a caller changing it changes what
                // all missing lookups return. Its ControlId of Guid.Empty distinguishes it from
                // loaded rows.
                _defaultValue = new FeatureSetting { ControlId = Guid.Empty, IsAvailable = false };
            }

            return result ?? _defaultValue;
        }
    }
}
