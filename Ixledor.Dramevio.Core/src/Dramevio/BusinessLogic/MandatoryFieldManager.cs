/*
 * Loads, caches and writes back mandatory-field settings for seventeen areas. Each area is stored
 * as one JSON string in the base manager's MandatoryFieldSetting values, keyed by a
 * MandatoryFieldArea value. Each public area property is lazy: its first read runs a matching
 * Initialise method. That method fetches the string with GetCurrentStringValue and deserialises
 * it; if the string is empty or unreadable, it builds a default object, writes that default back
 * and calls CommitAll. Initialise then subscribes a Changed handler, so later edits to the object
 * are serialised again and stored with SetCurrentStringValue under the same area key. The two
 * removal methods reach the areas by reflecting over public properties typed as
 * IBaseMandatoryFields, which forces each listed area to load, and they call CommitAll only when
 * some area returned true.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects.MandatoryFields;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Settings;

#endregion

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Manages the list of instances of Settings objects that are stored against the specified SettingType
    /// </summary>
    public class MandatoryFieldManager : BaseSettingManager<MandatoryFieldArea>, IMandatoryFieldManager
    {
        /// <summary>
        /// One cached settings object per area, each null until its property getter first runs the
        /// matching Initialise method. Once set, nothing in this class clears it, so it stays the
        /// instance whose Changed event is wired to the store.
        /// </summary>
        private IMandatoryFieldsApplicant _mandatoryFieldsApplicant;
        private IMandatoryFieldsCompany _mandatoryFieldsCustomer;
        private IMandatoryFieldsCompany _mandatoryFieldsAgency;
        private IMandatoryFieldsCompany _mandatoryFieldsSupplier;
        private IMandatoryFieldsCompany _mandatoryFieldsCompetitor;
        private IMandatoryFieldsCompany _mandatoryFieldsUmbrellaCompany;
        private IMandatoryFieldsContact _mandatoryFieldsKeyContact;
        private IMandatoryFieldsContact _mandatoryFieldsStandardContact;
        private IMandatoryFieldsContact _mandatoryFieldsLowLevelContact;
        /// <summary>
        /// The three job fields are also reached through GetJobFieldsForWorkType, which maps each
        /// of three WorkType values to one of them.
        /// </summary>
        private IMandatoryFieldsJob _mandatoryFieldsPermanentJob;
        private IMandatoryFieldsJob _mandatoryFieldsContractJob;
        private IMandatoryFieldsJob _mandatoryFieldsTemporaryJob;
        /// <summary>
        /// Placements are split by the same three work types as jobs, but no method here selects
        /// them by WorkType.
        /// </summary>
        private IMandatoryFieldsPlacement _mandatoryFieldsPermanentPlacement;
        private IMandatoryFieldsPlacement _mandatoryFieldsContractPlacement;
        private IMandatoryFieldsPlacement _mandatoryFieldsTemporaryPlacement;
        private IMandatoryFieldsGeneral _mandatoryFieldsGeneral;
        private IMandatoryFieldsUser _mandatoryFieldsUser;

        #region constructors
        /// <summary>
        /// Builds a SettingDao and a SettingAdaptor with their own defaults. With no arguments, C#
        /// picks this overload over the ones whose parameters are all optional, because a candidate
        /// that needs no defaults filled in wins.
        /// </summary>
        public MandatoryFieldManager() : this(new SettingDao(), new SettingAdaptor())
        {            
        }

        #region Schema Binding Constructors

        /// <summary>
        /// Passes the data proxy into the SettingDao, so the DAO is built around it; no user proxy
        /// reaches the base manager from this overload.
        /// </summary>
        public MandatoryFieldManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new SettingDao(dataProxy), new SettingAdaptor(), managerOptionMode: managerOptionMode)
        {
        }

        /// <summary>
        /// Same as the data-proxy overload, but also hands the user proxy to the base manager.
        /// </summary>
        public MandatoryFieldManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new SettingDao(dataProxy), new SettingAdaptor(), managerOptionMode: managerOptionMode, userProxy: userProxy)
        {
        }

        #endregion

        /// <summary>
        /// Every other constructor ends here. The setting type is fixed to MandatoryFieldSetting
        /// for the base manager, and adaptor, option mode and user proxy may be null and are passed
        /// on unchanged.
        /// </summary>
        public MandatoryFieldManager(ISettingDao dao, ICommonWorkspaceAdaptor<ISetting, ISettingSelectDto, ISettingDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, SettingType.MandatoryFieldSetting, adaptor, managerOptionMode, userProxy)
        {
        }

        #endregion

        #region public methods

        /// <summary>
        /// Hides rather than overrides the base Select, so it applies only when called through a
        /// MandatoryFieldManager reference; it returns the base Select result for
        /// MandatoryFieldSetting.
        /// </summary>
        public new ICollection<ISetting> Select()
        {
            return Select(SettingType.MandatoryFieldSetting);
        }

        /// <summary>
        /// Gets the Job mandatory fields for the supplied work type.
        /// </summary>
        /// <param name="workType">The work type.</param>
        /// <returns></returns>
        public IMandatoryFieldsJob GetJobFieldsForWorkType(WorkType workType)
        {
            // Going through the properties rather than the fields means the first call for a work
            // type loads that area. For example, WorkType.Contract reads and, if needed, creates
            // the ContractJob settings before returning them.
            switch (workType)
            {
                case WorkType.Permanent:
                    return PermanentJob;
                case WorkType.Contract:
                    return ContractJob;
                case WorkType.Temporary:
                    return TemporaryJob;
                // Any WorkType other than the three listed gives null, so callers must handle a
                // missing job settings object.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Specific mandatory field manager for performance and useability reasons
        /// </summary>
        /// <param name="customFieldId"></param>
        public void RemoveCustomFieldId(int customFieldId)
        {
            // Becomes true when at least one area returns true from its removal call.
            var anyDeleted = false;
            
            // The predicate does the work. Because the foreach drains the whole sequence,
            // RemoveCustomField runs on every listed area, not just until the first true; with
            // three areas where only the second holds the id, all three are called and anyDeleted
            // ends true. The area getters here never return null after loading, so the predicate
            // can call each entry directly.
            foreach (var mandatoryFieldsProperty in GetBaseMandatoryFieldProperties().Where(prop => prop.RemoveCustomField(customFieldId)))
            {
                anyDeleted = true;
            }

            // CommitAll runs only when an area returned true. A call with an id that no area holds
            // commits nothing here, though loading a missing area may already have committed that
            // area's default.
            if (anyDeleted)
            {
                CommitAll();
            }
        }

        /// <summary>
        /// Specific mandatory field manager for performance and useability reasons
        /// </summary>
        /// <param name="keywordCategoryId"></param>
        public void RemoveKeywordCategoryId(int keywordCategoryId)
        {
            var anyDeleted = false;

            // Same full pass as RemoveCustomFieldId, calling RemoveKeywordCategory on every listed
            // area with the keyword category id; no area is skipped after an earlier match.
            foreach (var mandatoryFieldsProperty in GetBaseMandatoryFieldProperties().Where(prop => prop.RemoveKeywordCategory(keywordCategoryId)))
            {
                anyDeleted = true;
            }

            // As in RemoveCustomFieldId, commit only when some area returned true.
            if (anyDeleted)
            {
                CommitAll();
            }
        }

        #endregion

        #region protected methods

        protected override void RunLazyLoading()
        {
            // Fills the base manager's list from the DAO, selecting only rows of the
            // MandatoryFieldSetting type, with the enum passed as a byte. Every constructor here
            // supplies an ISettingDao, so the cast of Dao holds for instances built through them.
            RunToListAdaptor(() => ((ISettingDao)Dao).Select((byte)SettingType.MandatoryFieldSetting));
        }

        #endregion

        #region private methods

        #region intialisors

        /// <summary>
        /// Loads the Applicant area. Every Initialise method below follows the same steps: return
        /// if already loaded; read the area's string; deserialise it when non-empty; fall back to a
        /// new default when that throws or yields null; then subscribe the change handler.
        /// </summary>
        private void InitialiseApplicantMandatoryFields()
        {
            // Guards against a second load, which would replace the cached object and subscribe
            // the handler again.
            if (_mandatoryFieldsApplicant != null)
            {
                return;
            }

            // A null or empty string means nothing is stored for this area, so deserialisation is
            // skipped and the default path below is taken.
            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.Applicant);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    // The field is assigned only when Deserialise returns; a throw leaves it null.
                    _mandatoryFieldsApplicant = JsonConvertHelper.Deserialise<MandatoryFieldsApplicant>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    // The error is logged and swallowed so the getter still gets a usable default
                    // instead of throwing.
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Applicant object from DB : ", ex.Message));
                }
            }

            // Reached when nothing was stored, when the stored text could not be read, or when it
            // deserialised to null.
            if (_mandatoryFieldsApplicant == null)
            {
                _mandatoryFieldsApplicant = new MandatoryFieldsApplicant();
                // The field is assigned before the handler runs because the handler serialises
                // through the Applicant property; with the field still null, that getter would
                // call this method again. The direct call writes the default's JSON into the
                // setting, and CommitAll follows, so an unreadable stored value is overwritten by
                // the default.
                MandatoryFieldsApplicantChanged(_mandatoryFieldsApplicant, null);
                CommitAll();
            }

            // Subscribed only after the default has been written, so the manual call above is the
            // only handler write during loading, and the early-return guard keeps this from being
            // added twice.
            _mandatoryFieldsApplicant.Changed += MandatoryFieldsApplicantChanged;
        }

        /// <summary>
        /// Same steps as the applicant area, for the Customer area using MandatoryFieldsCompany.
        /// Agency, Supplier, Competitor and Umbrella share this type and differ only in area key,
        /// handler and AreaName label.
        /// </summary>
        private void InitialiseCustomerMandatoryFields()
        {
            if (_mandatoryFieldsCustomer != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.Customer);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsCustomer = JsonConvertHelper.Deserialise<MandatoryFieldsCompany>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Company object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsCustomer == null)
            {
                _mandatoryFieldsCustomer = new MandatoryFieldsCompany();
                // The default is serialised and committed here, before AreaName is assigned below.
                MandatoryFieldsCustomerChanged(_mandatoryFieldsCustomer, null);
                CommitAll();
            }

            // AreaName is set on both load paths, deserialised or default, so the object always
            // carries its label in memory. Any AreaName read from the stored JSON is replaced.
            _mandatoryFieldsCustomer.AreaName = "Customer";
            // From here on, edits to the Customer object are written back under the Customer key.
            _mandatoryFieldsCustomer.Changed += MandatoryFieldsCustomerChanged;
        }

        /// <summary>
        /// Agency area: same steps and type as Customer, with its own key, handler and label.
        /// </summary>
        private void InitialiseAgencyMandatoryFields()
        {
            if (_mandatoryFieldsAgency != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.Agency);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsAgency = JsonConvertHelper.Deserialise<MandatoryFieldsCompany>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Agency object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsAgency == null)
            {
                _mandatoryFieldsAgency = new MandatoryFieldsCompany();
                MandatoryFieldsAgencyChanged(_mandatoryFieldsAgency, null);
                CommitAll();
            }

            // The label is reassigned after loading, so the Agency label always wins over anything
            // deserialised.
            _mandatoryFieldsAgency.AreaName = "Agency";
            _mandatoryFieldsAgency.Changed += MandatoryFieldsAgencyChanged;
        }

        /// <summary>
        /// Supplier area: same steps and type as Customer, keyed by MandatoryFieldArea.Supplier.
        /// </summary>
        private void InitialiseSupplierMandatoryFields()
        {
            if (_mandatoryFieldsSupplier != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.Supplier);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsSupplier = JsonConvertHelper.Deserialise<MandatoryFieldsCompany>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Supplier object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsSupplier == null)
            {
                _mandatoryFieldsSupplier = new MandatoryFieldsCompany();
                MandatoryFieldsSupplierChanged(_mandatoryFieldsSupplier, null);
                CommitAll();
            }

            // Label and handler are attached on both paths, after any default has been committed.
            _mandatoryFieldsSupplier.AreaName = "Supplier";
            _mandatoryFieldsSupplier.Changed += MandatoryFieldsSupplierChanged;
        }

        /// <summary>
        /// Competitor area: same steps and type as Customer, keyed by
        /// MandatoryFieldArea.Competitor.
        /// </summary>
        private void InitialiseCompetitorMandatoryFields()
        {
            if (_mandatoryFieldsCompetitor != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.Competitor);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsCompetitor = JsonConvertHelper.Deserialise<MandatoryFieldsCompany>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Competitor object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsCompetitor == null)
            {
                _mandatoryFieldsCompetitor = new MandatoryFieldsCompany();
                MandatoryFieldsCompetitorChanged(_mandatoryFieldsCompetitor, null);
                CommitAll();
            }

            // The Competitor label is set after loading; the handler then keeps later edits stored
            // under the Competitor key.
            _mandatoryFieldsCompetitor.AreaName = "Competitor";
            _mandatoryFieldsCompetitor.Changed += MandatoryFieldsCompetitorChanged;
        }

        /// <summary>
        /// Umbrella company area. The area key and label are both Umbrella, while the public
        /// property is UmbrellaCompany.
        /// </summary>
        private void InitialiseUmbrellaCompanyMandatoryFields()
        {
            if (_mandatoryFieldsUmbrellaCompany != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.Umbrella);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsUmbrellaCompany = JsonConvertHelper.Deserialise<MandatoryFieldsCompany>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Umbrella Company object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsUmbrellaCompany == null)
            {
                _mandatoryFieldsUmbrellaCompany = new MandatoryFieldsCompany();
                MandatoryFieldsUmbrellaCompanyChanged(_mandatoryFieldsUmbrellaCompany, null);
                CommitAll();
            }

            // Label first, then the handler, matching the other company areas.
            _mandatoryFieldsUmbrellaCompany.AreaName = "Umbrella";
            _mandatoryFieldsUmbrellaCompany.Changed += MandatoryFieldsUmbrellaCompanyChanged;
        }

        /// <summary>
        /// Key contact area, one of three that share MandatoryFieldsContact. Unlike the company
        /// areas, the contact objects get no AreaName.
        /// </summary>
        private void InitialiseKeyContactMandatoryFields()
        {
            if (_mandatoryFieldsKeyContact != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.KeyContact);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsKeyContact = JsonConvertHelper.Deserialise<MandatoryFieldsContact>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Contact object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsKeyContact == null)
            {
                _mandatoryFieldsKeyContact = new MandatoryFieldsContact();
                MandatoryFieldsKeyContactChanged(_mandatoryFieldsKeyContact, null);
                CommitAll();
            }

            // Later edits are stored under the KeyContact key.
            _mandatoryFieldsKeyContact.Changed += MandatoryFieldsKeyContactChanged;
        }

        /// <summary>
        /// Standard contact area: same steps as the key contact, keyed by
        /// MandatoryFieldArea.StandardContact.
        /// </summary>
        private void InitialiseStandardContactMandatoryFields()
        {
            if (_mandatoryFieldsStandardContact != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.StandardContact);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsStandardContact = JsonConvertHelper.Deserialise<MandatoryFieldsContact>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Contact object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsStandardContact == null)
            {
                _mandatoryFieldsStandardContact = new MandatoryFieldsContact();
                MandatoryFieldsStandardContactChanged(_mandatoryFieldsStandardContact, null);
                CommitAll();
            }

            _mandatoryFieldsStandardContact.Changed += MandatoryFieldsStandardContactChanged;
        }

        /// <summary>
        /// Low-level contact area: same steps, keyed by MandatoryFieldArea.LowLevelContact.
        /// </summary>
        private void InitialiseLowLevelContactMandatoryFields()
        {
            if (_mandatoryFieldsLowLevelContact != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.LowLevelContact);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsLowLevelContact = JsonConvertHelper.Deserialise<MandatoryFieldsContact>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Contact object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsLowLevelContact == null)
            {
                _mandatoryFieldsLowLevelContact = new MandatoryFieldsContact();
                MandatoryFieldsLowLevelContactChanged(_mandatoryFieldsLowLevelContact, null);
                CommitAll();
            }

            _mandatoryFieldsLowLevelContact.Changed += MandatoryFieldsLowLevelContactChanged;
        }

        /// <summary>
        /// Permanent job area, using MandatoryFieldsJob. This object is what
        /// GetJobFieldsForWorkType returns for WorkType.Permanent.
        /// </summary>
        private void InitialisePermanentJobMandatoryFields()
        {
            if (_mandatoryFieldsPermanentJob != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.PermanentJob);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsPermanentJob = JsonConvertHelper.Deserialise<MandatoryFieldsJob>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Job object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsPermanentJob == null)
            {
                _mandatoryFieldsPermanentJob = new MandatoryFieldsJob();
                MandatoryFieldsPermanentJobChanged(_mandatoryFieldsPermanentJob, null);
                CommitAll();
            }

            _mandatoryFieldsPermanentJob.Changed += MandatoryFieldsPermanentJobChanged;
        }

        /// <summary>
        /// Contract job area, returned by GetJobFieldsForWorkType for WorkType.Contract; same steps
        /// as the permanent job.
        /// </summary>
        private void InitialiseContractJobMandatoryFields()
        {
            if (_mandatoryFieldsContractJob != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.ContractJob);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsContractJob = JsonConvertHelper.Deserialise<MandatoryFieldsJob>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Job object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsContractJob == null)
            {
                _mandatoryFieldsContractJob = new MandatoryFieldsJob();
                MandatoryFieldsContractJobChanged(_mandatoryFieldsContractJob, null);
                CommitAll();
            }

            _mandatoryFieldsContractJob.Changed += MandatoryFieldsContractJobChanged;
        }

        /// <summary>
        /// Temporary job area, returned by GetJobFieldsForWorkType for WorkType.Temporary; same
        /// steps as the permanent job.
        /// </summary>
        private void InitialiseTemporaryJobMandatoryFields()
        {
            if (_mandatoryFieldsTemporaryJob != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.TemporaryJob);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsTemporaryJob = JsonConvertHelper.Deserialise<MandatoryFieldsJob>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Job object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsTemporaryJob == null)
            {
                _mandatoryFieldsTemporaryJob = new MandatoryFieldsJob();
                MandatoryFieldsTemporaryJobChanged(_mandatoryFieldsTemporaryJob, null);
                CommitAll();
            }

            _mandatoryFieldsTemporaryJob.Changed += MandatoryFieldsTemporaryJobChanged;
        }

        /// <summary>
        /// Permanent placement area, using MandatoryFieldsPlacement; same load, default and
        /// subscribe steps as the other areas.
        /// </summary>
        private void InitialisePermanentPlacementMandatoryFields()
        {
            if (_mandatoryFieldsPermanentPlacement != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.PermanentPlacement);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsPermanentPlacement = JsonConvertHelper.Deserialise<MandatoryFieldsPlacement>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Placement object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsPermanentPlacement == null)
            {
                _mandatoryFieldsPermanentPlacement = new MandatoryFieldsPlacement();
                MandatoryFieldsPermanentPlacementChanged(_mandatoryFieldsPermanentPlacement, null);
                CommitAll();
            }

            _mandatoryFieldsPermanentPlacement.Changed += MandatoryFieldsPermanentPlacementChanged;
        }

        /// <summary>
        /// Contract placement area, keyed by MandatoryFieldArea.ContractPlacement.
        /// </summary>
        private void InitialiseContractPlacementMandatoryFields()
        {
            if (_mandatoryFieldsContractPlacement != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.ContractPlacement);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsContractPlacement = JsonConvertHelper.Deserialise<MandatoryFieldsPlacement>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Placement object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsContractPlacement == null)
            {
                _mandatoryFieldsContractPlacement = new MandatoryFieldsPlacement();
                MandatoryFieldsContractPlacementChanged(_mandatoryFieldsContractPlacement, null);
                CommitAll();
            }

            _mandatoryFieldsContractPlacement.Changed += MandatoryFieldsContractPlacementChanged;
        }

        /// <summary>
        /// Temporary placement area, keyed by MandatoryFieldArea.TemporaryPlacement.
        /// </summary>
        private void InitialiseTemporaryPlacementMandatoryFields()
        {
            if (_mandatoryFieldsTemporaryPlacement != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.TemporaryPlacement);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsTemporaryPlacement = JsonConvertHelper.Deserialise<MandatoryFieldsPlacement>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields Placement object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsTemporaryPlacement == null)
            {
                _mandatoryFieldsTemporaryPlacement = new MandatoryFieldsPlacement();
                MandatoryFieldsTemporaryPlacementChanged(_mandatoryFieldsTemporaryPlacement, null);
                CommitAll();
            }

            _mandatoryFieldsTemporaryPlacement.Changed += MandatoryFieldsTemporaryPlacementChanged;
        }

        /// <summary>
        /// General area, loaded as MandatoryFieldsGeneral under MandatoryFieldArea.General and
        /// exposed through the General property.
        /// </summary>
        private void InitialiseGeneralSettingsMandatoryFields()
        {
            if (_mandatoryFieldsGeneral != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.General);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsGeneral = JsonConvertHelper.Deserialise<MandatoryFieldsGeneral>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields General object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsGeneral == null)
            {
                _mandatoryFieldsGeneral = new MandatoryFieldsGeneral();
                MandatoryFieldsGeneralChanged(_mandatoryFieldsGeneral, null);
                CommitAll();
            }

            _mandatoryFieldsGeneral.Changed += MandatoryFieldsGeneralChanged;
        }

        /// <summary>
        /// User area, loaded as MandatoryFieldsUser under MandatoryFieldArea.User; same steps as
        /// every other area.
        /// </summary>
        private void InitialiseUserMandatoryFields()
        {
            if (_mandatoryFieldsUser != null)
            {
                return;
            }

            var mandatoryFieldAsString = GetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.User);
            if (!string.IsNullOrEmpty(mandatoryFieldAsString))
            {
                try
                {
                    _mandatoryFieldsUser = JsonConvertHelper.Deserialise<MandatoryFieldsUser>(mandatoryFieldAsString);
                }
                catch (Exception ex)
                {
                    Log.MissingConfigurationSetting(string.Concat("Failed to deserialise Mandatory Fields User object from DB : ", ex.Message));
                }
            }

            if (_mandatoryFieldsUser == null)
            {
                _mandatoryFieldsUser = new MandatoryFieldsUser();
                MandatoryFieldsUserChanged(_mandatoryFieldsUser, null);
                CommitAll();
            }

            _mandatoryFieldsUser.Changed += MandatoryFieldsUserChanged;
        }
        #endregion

        #region on changes

        /// <summary>
        /// Writes the User object's JSON under the User key. It runs on the cached object's Changed
        /// event, and InitialiseUserMandatoryFields calls it once directly for a new default.
        /// </summary>
        private void MandatoryFieldsUserChanged(object sender, EventArgs e)
        {
            // This is a reference comparison: only the instance held in the field may write, so an
            // event from any other object reaching this handler is ignored.
            if (sender == _mandatoryFieldsUser)
            {
                // Serialises via the User property. The field is already set whenever this passes
                // the check, so the getter returns it without reloading.
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.User, JsonConvertHelper.Serialise(User));
            }
        }

        /// <summary>
        /// Stores the Applicant object's JSON under the Applicant key when the sender is the cached
        /// instance.
        /// </summary>
        private void MandatoryFieldsApplicantChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsApplicant)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.Applicant, JsonConvertHelper.Serialise(Applicant));
            }
        }

        /// <summary>
        /// Stores the Customer object's JSON under the Customer key, guarded by the same reference
        /// check.
        /// </summary>
        private void MandatoryFieldsCustomerChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsCustomer)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.Customer, JsonConvertHelper.Serialise(Customer));
            }
        }

        /// <summary>
        /// Stores the Agency object under the Agency key; a Changed event from the Customer object
        /// does not reach this handler because each object gets only its own handler.
        /// </summary>
        private void MandatoryFieldsAgencyChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsAgency)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.Agency, JsonConvertHelper.Serialise(Agency));
            }
        }

        /// <summary>
        /// Stores the Supplier object under the Supplier key.
        /// </summary>
        private void MandatoryFieldsSupplierChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsSupplier)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.Supplier, JsonConvertHelper.Serialise(Supplier));
            }
        }

        /// <summary>
        /// Stores the Competitor object under the Competitor key.
        /// </summary>
        private void MandatoryFieldsCompetitorChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsCompetitor)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.Competitor, JsonConvertHelper.Serialise(Competitor));
            }
        }

        /// <summary>
        /// Stores the UmbrellaCompany property's object under the Umbrella area key.
        /// </summary>
        private void MandatoryFieldsUmbrellaCompanyChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsUmbrellaCompany)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.Umbrella, JsonConvertHelper.Serialise(UmbrellaCompany));
            }
        }

        /// <summary>
        /// Stores the KeyContact object under the KeyContact key. The three contact handlers share
        /// a type but write separate keys.
        /// </summary>
        private void MandatoryFieldsKeyContactChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsKeyContact)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.KeyContact, JsonConvertHelper.Serialise(KeyContact));
            }
        }

        /// <summary>
        /// Stores the StandardContact object under the StandardContact key.
        /// </summary>
        private void MandatoryFieldsStandardContactChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsStandardContact)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.StandardContact, JsonConvertHelper.Serialise(StandardContact));
            }
        }

        /// <summary>
        /// Stores the LowLevelContact object under the LowLevelContact key.
        /// </summary>
        private void MandatoryFieldsLowLevelContactChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsLowLevelContact)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.LowLevelContact, JsonConvertHelper.Serialise(LowLevelContact));
            }
        }

        /// <summary>
        /// Stores the PermanentJob object under the PermanentJob key.
        /// </summary>
        private void MandatoryFieldsPermanentJobChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsPermanentJob)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.PermanentJob, JsonConvertHelper.Serialise(PermanentJob));
            }
        }

        /// <summary>
        /// Stores the ContractJob object under the ContractJob key.
        /// </summary>
        private void MandatoryFieldsContractJobChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsContractJob)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.ContractJob, JsonConvertHelper.Serialise(ContractJob));
            }
        }

        /// <summary>
        /// Stores the TemporaryJob object under the TemporaryJob key.
        /// </summary>
        private void MandatoryFieldsTemporaryJobChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsTemporaryJob)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.TemporaryJob, JsonConvertHelper.Serialise(TemporaryJob));
            }
        }

        /// <summary>
        /// Stores the PermanentPlacement object under the PermanentPlacement key.
        /// </summary>
        private void MandatoryFieldsPermanentPlacementChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsPermanentPlacement)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.PermanentPlacement, JsonConvertHelper.Serialise(PermanentPlacement));
            }
        }

        /// <summary>
        /// Stores the ContractPlacement object under the ContractPlacement key.
        /// </summary>
        private void MandatoryFieldsContractPlacementChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsContractPlacement)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.ContractPlacement, JsonConvertHelper.Serialise(ContractPlacement));
            }
        }

        /// <summary>
        /// Stores the TemporaryPlacement object under the TemporaryPlacement key.
        /// </summary>
        private void MandatoryFieldsTemporaryPlacementChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsTemporaryPlacement)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.TemporaryPlacement, JsonConvertHelper.Serialise(TemporaryPlacement));
            }
        }

        /// <summary>
        /// Stores the General object under the General key.
        /// </summary>
        private void MandatoryFieldsGeneralChanged(object sender, EventArgs e)
        {
            if (sender == _mandatoryFieldsGeneral)
            {
                SetCurrentStringValue(SettingType.MandatoryFieldSetting, MandatoryFieldArea.General, JsonConvertHelper.Serialise(General));
            }
        }

        /// <summary>
        /// Gets a list of IBaseMandatoryFields class properties
        /// </summary>
        private IEnumerable<IBaseMandatoryFields> GetBaseMandatoryFieldProperties()
        {
            // Reflects over the runtime type's public properties, so properties added by a
            // subclass are included. Each property whose declared type is assignable to
            // IBaseMandatoryFields is read through its getter, which loads any area not loaded
            // yet. ToList reads every value once here, so the caller's predicate runs over a fixed
            // list rather than re-reflecting.
            return GetType().GetProperties()
                .Where(prop => typeof(IBaseMandatoryFields).IsAssignableFrom(prop.PropertyType))
                .Select(prop => prop.GetValue(this) as IBaseMandatoryFields)
                .ToList();
        }

        #endregion
        #endregion

        #region properties

        /// <summary>
        /// Lazy getter: the first read loads or creates the applicant settings. Once Initialise
        /// completes, the field is non-null, so the getter does not return null.
        /// </summary>
        public IMandatoryFieldsApplicant Applicant
        {
            get
            {
                if (_mandatoryFieldsApplicant == null)
                {
                    InitialiseApplicantMandatoryFields();
                }
                return _mandatoryFieldsApplicant;
            }
        }

        /// <summary>
        /// Lazy getter for the Customer company settings, loaded on first read.
        /// </summary>
        public IMandatoryFieldsCompany Customer
        {
            get
            {
                if (_mandatoryFieldsCustomer == null)
                {
                    InitialiseCustomerMandatoryFields();
                }
                return _mandatoryFieldsCustomer;
            }
        }

        /// <summary>
        /// Lazy getter for the Agency company settings. It shares the MandatoryFieldsCompany type
        /// with Customer but holds a separate object.
        /// </summary>
        public IMandatoryFieldsCompany Agency
        {
            get
            {
                if (_mandatoryFieldsAgency == null)
                {
                    InitialiseAgencyMandatoryFields();
                }

                return _mandatoryFieldsAgency;
            }
        }

        /// <summary>
        /// Lazy getter for the Supplier company settings.
        /// </summary>
        public IMandatoryFieldsCompany Supplier
        {
            get
            {
                if (_mandatoryFieldsSupplier == null)
                {
                    InitialiseSupplierMandatoryFields();
                }

                return _mandatoryFieldsSupplier;
            }
        }

        /// <summary>
        /// Lazy getter for the Competitor company settings.
        /// </summary>
        public IMandatoryFieldsCompany Competitor
        {
            get
            {
                if (_mandatoryFieldsCompetitor == null)
                {
                    InitialiseCompetitorMandatoryFields();
                }

                return _mandatoryFieldsCompetitor;
            }
        }

        /// <summary>
        /// Lazy getter for the umbrella company settings, stored under the Umbrella area.
        /// </summary>
        public IMandatoryFieldsCompany UmbrellaCompany
        {
            get
            {
                if (_mandatoryFieldsUmbrellaCompany == null)
                {
                    InitialiseUmbrellaCompanyMandatoryFields();
                }

                return _mandatoryFieldsUmbrellaCompany;
            }
        }

        /// <summary>
        /// Lazy getter for the key contact settings.
        /// </summary>
        public IMandatoryFieldsContact KeyContact
        {
            get
            {
                if (_mandatoryFieldsKeyContact == null)
                {
                    InitialiseKeyContactMandatoryFields();
                }

                return _mandatoryFieldsKeyContact;
            }
        }

        /// <summary>
        /// Lazy getter for the standard contact settings.
        /// </summary>
        public IMandatoryFieldsContact StandardContact
        {
            get
            {
                if (_mandatoryFieldsStandardContact == null)
                {
                    InitialiseStandardContactMandatoryFields();
                }

                return _mandatoryFieldsStandardContact;
            }
        }

        /// <summary>
        /// Lazy getter for the low-level contact settings.
        /// </summary>
        public IMandatoryFieldsContact LowLevelContact
        {
            get
            {
                if (_mandatoryFieldsLowLevelContact == null)
                {
                    InitialiseLowLevelContactMandatoryFields();
                }
                return _mandatoryFieldsLowLevelContact;
            }
        }

        /// <summary>
        /// Lazy getter for the permanent job settings, also used by GetJobFieldsForWorkType.
        /// </summary>
        public IMandatoryFieldsJob PermanentJob
        {
            get
            {
                if (_mandatoryFieldsPermanentJob == null)
                {
                    InitialisePermanentJobMandatoryFields();
                }

                return _mandatoryFieldsPermanentJob;
            }
        }

        /// <summary>
        /// Lazy getter for the contract job settings, also used by GetJobFieldsForWorkType.
        /// </summary>
        public IMandatoryFieldsJob ContractJob
        {
            get
            {
                if (_mandatoryFieldsContractJob == null)
                {
                    InitialiseContractJobMandatoryFields();
                }

                return _mandatoryFieldsContractJob;
            }
        }

        /// <summary>
        /// Lazy getter for the temporary job settings, also used by GetJobFieldsForWorkType.
        /// </summary>
        public IMandatoryFieldsJob TemporaryJob
        {
            get
            {
                if (_mandatoryFieldsTemporaryJob == null)
                {
                    InitialiseTemporaryJobMandatoryFields();
                }

                return _mandatoryFieldsTemporaryJob;
            }
        }

        /// <summary>
        /// Lazy getter for the permanent placement settings.
        /// </summary>
        public IMandatoryFieldsPlacement PermanentPlacement
        {
            get
            {
                if (_mandatoryFieldsPermanentPlacement == null)
                {
                    InitialisePermanentPlacementMandatoryFields();
                }

                return _mandatoryFieldsPermanentPlacement;
            }
        }

        /// <summary>
        /// Lazy getter for the contract placement settings.
        /// </summary>
        public IMandatoryFieldsPlacement ContractPlacement
        {
            get
            {
                if (_mandatoryFieldsContractPlacement == null)
                {
                    InitialiseContractPlacementMandatoryFields();
                }

                return _mandatoryFieldsContractPlacement;
            }
        }

        /// <summary>
        /// Lazy getter for the temporary placement settings.
        /// </summary>
        public IMandatoryFieldsPlacement TemporaryPlacement
        {
            get
            {
                if (_mandatoryFieldsTemporaryPlacement == null)
                {
                    InitialiseTemporaryPlacementMandatoryFields();
                }

                return _mandatoryFieldsTemporaryPlacement;
            }
        }

        /// <summary>
        /// Lazy getter for the General settings. Its Changed handler also reads this property to
        /// serialise the object.
        /// </summary>
        public IMandatoryFieldsGeneral General
        {
            get
            {
                if (_mandatoryFieldsGeneral == null)
                {
                    InitialiseGeneralSettingsMandatoryFields();
                }

                return _mandatoryFieldsGeneral;
            }
        }

        /// <summary>
        /// Lazy getter for the User settings. MandatoryFieldsUserChanged reads it after the field
        /// is set, so that read never triggers a reload.
        /// </summary>
        public IMandatoryFieldsUser User
        {
            get
            {
                if (_mandatoryFieldsUser == null)
                {
                    InitialiseUserMandatoryFields();
                }

                return _mandatoryFieldsUser;
            }
        }

        #endregion
    }
}
