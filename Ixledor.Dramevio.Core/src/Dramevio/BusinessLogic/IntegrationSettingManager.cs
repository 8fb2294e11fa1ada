/*
 * Manages the integration settings, exposing one typed settings object per integration key. Each
 * object is loaded lazily from its stored JSON string and written back whenever it raises Changed.
 * On first access, a property getter calls its Initialise method, which reads the current string
 * for the key and deserialises it. If the string is empty, cannot be read or yields null, it falls
 * back to a fresh default object, which is serialised back and committed. The manager then
 * subscribes its OnChanged handler to the object, so later edits are re-serialised through
 * SetCurrentStringValue.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessObjects.IntegrationSettings;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IntegrationSettings;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;
using Ixledor.Dramevio.Lib.Settings;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.BusinessObjects;
using System.Linq;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Specialises the shared setting manager for IntegrationSettingId keys. Every store access in
    /// this class is scoped to SettingType.Integration, and the cached settings objects below live
    /// as long as the manager instance.
    /// </summary>
    public class IntegrationSettingManager : BaseSettingManager<IntegrationSettingId>, IIntegrationSettingManager
    {

        #region Constructor

        /// <summary>
        /// Uses a default SettingDao and SettingAdaptor with no data proxy, option mode or user
        /// proxy. A call with no arguments binds here rather than to the overloads whose parameters
        /// are all optional, because C# prefers a candidate that needs no default values.
        /// </summary>
        public IntegrationSettingManager()
            : this(new SettingDao(), new SettingAdaptor())
        { }

        /// <summary>
        /// Builds a SettingDao over the given data proxy, which may be null. The user proxy
        /// reaching the base is always null on this path.
        /// </summary>
        public IntegrationSettingManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new SettingDao(dataProxy), new SettingAdaptor(), managerOptionMode, null)
        { }

        /// <summary>
        /// Same as the data-proxy overload, but also forwards the user proxy, so the base receives
        /// all three caller-supplied values.
        /// </summary>
        public IntegrationSettingManager(Ixledor.Common.Interfaces.BusinessObjects.IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new SettingDao(dataProxy), new SettingAdaptor(), managerOptionMode, userProxy)
        { }

        /// <summary>
        /// Every other constructor ends here. It fixes the setting type to Integration for the
        /// base; the adaptor, option mode and user proxy may each be null.
        /// </summary>
        public IntegrationSettingManager(ISettingDao dao, Ixledor.Common.Interfaces.Adaptors.ICommonWorkspaceAdaptor<ISetting, ISettingSelectDto, ISettingDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, SettingType.Integration, adaptor, managerOptionMode, userProxy)
        { }

        #endregion

        #region Public Methods

        public ICollection<ISetting> Select()
        {
            // Delegates to the base Select with the integration type, so callers get only this
            // manager's category without naming it.
            return Select(SettingType.Integration);
        }
        #endregion

        #region IIntegrationManager

        /// <summary>
        /// Cache for the lazily built object; null means not yet loaded. No shown code sets it back
        /// to null, so initialisation and the Changed subscription each happen once per manager.
        /// </summary>
        private IIntegrationSettingFourProductions _fourProductions;

        public IIntegrationSettingFourProductions FourProductions
        {
            get
            {
                // The first read triggers the load. Later reads return the cached instance and do
                // not re-read the stored string.
                if (_fourProductions == null)
                    InitialiseFourProductionsSetting();
                return _fourProductions;
            }
        }

        private void InitialiseFourProductionsSetting()
        {
            // Reads the raw JSON for this key. A missing or empty value skips deserialisation and
            // goes straight to the default path below.
            var fourProductionsStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.FourProductions);

            if (!string.IsNullOrEmpty(fourProductionsStr))
            {
                try
                {
                    // A parse failure jumps to the catch and leaves the field null. If the helper
                    // returns null, the field also stays null, and both cases end in the default
                    // block.
                    _fourProductions = JsonConvertHelper.Deserialise<IntegrationSettingFourProductions>(fourProductionsStr);
                }
                catch (Exception e)
                {
                    // The failure is logged with only the exception message and then swallowed, so
                    // a corrupt stored value does not propagate out of the getter. The stored text
                    // is replaced by the serialised default below.
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings Four Productions object from DB : " + e.Message);
                }
            }
            // Reached when the string was empty, failed to parse or yielded null. Example: the
            // stored value is empty, so the try is skipped, a new object is built, its JSON is
            // written for this key and CommitAll persists it. A valid stored value skips this
            // block and commits nothing.
            if (_fourProductions == null)
            {
                _fourProductions = new IntegrationSettingFourProductions();
                // Calls the handler directly with the new object as sender, so the reference check
                // passes and the default is serialised into the setting. The field must be
                // assigned first, because the handler reads through the FourProductions getter,
                // which would re-enter this method while the field is null.
                FourProductionsOnChanged(_fourProductions, null);
                // Only this default path commits. Edits raised later through Changed are only set
                // by the handler; this class does not commit them.
                CommitAll();
            }

            // Subscribing last means every path, loaded or default, ends with the manager
            // listening for edits to this instance. The manual call above runs before this line,
            // so the default is not written twice.
            _fourProductions.Changed += FourProductionsOnChanged;
        }

        private void FourProductionsOnChanged(object sender, EventArgs eventArgs)
        {
            // Reference comparison ignores events from any instance other than the cached one,
            // such as an object the caller built themselves. The getter used for serialising
            // returns the field without reloading, because the field is already assigned whenever
            // this runs.
            if (sender == _fourProductions)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.FourProductions, JsonConvertHelper.Serialise(FourProductions));
        }
        /// <summary>
        /// Null until the first AdobeSign read; set once by the initialiser below.
        /// </summary>
        private IIntegrationSettingAdobeSign _adobeSign;

        public IIntegrationSettingAdobeSign AdobeSign
        {
            get
            {
                if (_adobeSign == null)
                    InitialiseAdobeSignSetting();
                return _adobeSign;
            }
        }

        /// <summary>
        /// Follows the FourProductions sequence for the AdobeSign key: read the string, deserialise
        /// it, or else build, write and commit a default, then subscribe AdobeSignOnChanged.
        /// </summary>
        private void InitialiseAdobeSignSetting()
        {
            var adobeSignStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.AdobeSign);

            if (!string.IsNullOrEmpty(adobeSignStr))
            {
                try
                {
                    _adobeSign = JsonConvertHelper.Deserialise<IntegrationSettingAdobeSign>(adobeSignStr);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings AdobeSign object from DB : " + e.Message);
                }
            }
            if (_adobeSign == null)
            {
                _adobeSign = new IntegrationSettingAdobeSign();
                AdobeSignOnChanged(_adobeSign, null);
                CommitAll();
            }

            _adobeSign.Changed += AdobeSignOnChanged;
        }

        private void AdobeSignOnChanged(object sender, EventArgs eventArgs)
        {
            // Each edit rewrites the whole serialised object for the key, not only the property
            // that changed.
            if (sender == _adobeSign)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.AdobeSign, JsonConvertHelper.Serialise(AdobeSign));
        }
        /// <summary>
        /// Null until the first BroadBean read.
        /// </summary>
        private IIntegrationSettingBroadBean _broadBean;

        public IIntegrationSettingBroadBean BroadBean
        {
            get
            {
                if (_broadBean == null)
                    InitialiseBroadBeanSetting();
                return _broadBean;
            }
        }

        /// <summary>
        /// Same load for the BroadBean key. A deserialisation error only logs, and the unreadable
        /// stored text is overwritten by the default within this same call, since CommitAll
        /// follows.
        /// </summary>
        private void InitialiseBroadBeanSetting()
        {
            var broadBeanStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.BroadBean);

            if (!string.IsNullOrEmpty(broadBeanStr))
            {
                try
                {
                    _broadBean = JsonConvertHelper.Deserialise<IntegrationSettingBroadBean>(broadBeanStr);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings BroadBean object from DB : " + e.Message);
                }
            }
            if (_broadBean == null)
            {
                _broadBean = new IntegrationSettingBroadBean();
                BroadBeanOnChanged(_broadBean, null);
                CommitAll();
            }

            _broadBean.Changed += BroadBeanOnChanged;
        }

        private void BroadBeanOnChanged(object sender, EventArgs eventArgs)
        {
            // Events from instances other than the cached BroadBean object fall through without
            // writing anything.
            if (sender == _broadBean)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.BroadBean, JsonConvertHelper.Serialise(BroadBean));
        }
        /// <summary>
        /// Null until the first Cube19 read.
        /// </summary>
        private IIntegrationSettingCube19 _cube19;

        public IIntegrationSettingCube19 Cube19
        {
            get
            {
                if (_cube19 == null)
                    InitialiseCube19Setting();
                return _cube19;
            }
        }

        /// <summary>
        /// Same load for the Cube19 key. Each key has its own field, initialiser and handler, so
        /// loading this object reads only the Cube19 string.
        /// </summary>
        private void InitialiseCube19Setting()
        {
            var cube19Str = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Cube19);

            if (!string.IsNullOrEmpty(cube19Str))
            {
                try
                {
                    _cube19 = JsonConvertHelper.Deserialise<IntegrationSettingCube19>(cube19Str);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings Cube 19 object from DB : " + e.Message);
                }
            }
            if (_cube19 == null)
            {
                _cube19 = new IntegrationSettingCube19();
                Cube19OnChanged(_cube19, null);
                CommitAll();
            }

            _cube19.Changed += Cube19OnChanged;
        }

        private void Cube19OnChanged(object sender, EventArgs eventArgs)
        {
            // Serialises through the Cube19 getter, which returns the already assigned field.
            if (sender == _cube19)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Cube19, JsonConvertHelper.Serialise(Cube19));
        }
        /// <summary>
        /// Null until the first Daxtra read.
        /// </summary>
        private IIntegrationSettingDaxtra _daxtra;

        public IIntegrationSettingDaxtra Daxtra
        {
            get
            {
                if (_daxtra == null)
                    InitialiseDaxtraSetting();
                return _daxtra;
            }
        }

        /// <summary>
        /// Same load for the Daxtra key. A stored string that parses keeps its values, and nothing
        /// is written or committed on that path.
        /// </summary>
        private void InitialiseDaxtraSetting()
        {
            var daxtraStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Daxtra);

            if (!string.IsNullOrEmpty(daxtraStr))
            {
                try
                {
                    _daxtra = JsonConvertHelper.Deserialise<IntegrationSettingDaxtra>(daxtraStr);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings Daxtra object from DB : " + e.Message);
                }
            }
            if (_daxtra == null)
            {
                _daxtra = new IntegrationSettingDaxtra();
                DaxtraOnChanged(_daxtra, null);
                CommitAll();
            }

            _daxtra.Changed += DaxtraOnChanged;
        }

        private void DaxtraOnChanged(object sender, EventArgs eventArgs)
        {
            // The sender check also filters the direct call made from the default path, which
            // passes the new object as sender.
            if (sender == _daxtra)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Daxtra, JsonConvertHelper.Serialise(Daxtra));
        }
        /// <summary>
        /// Null until the first Esendex read.
        /// </summary>
        private IIntegrationSettingEsendex _esendex;

        public IIntegrationSettingEsendex Esendex
        {
            get
            {
                if (_esendex == null)
                    InitialiseEsendexSetting();
                return _esendex;
            }
        }

        /// <summary>
        /// Same load for the Esendex key. The handler is attached only after the optional default
        /// write, so that write is not repeated through the event.
        /// </summary>
        private void InitialiseEsendexSetting()
        {
            var esendexStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Esendex);

            if (!string.IsNullOrEmpty(esendexStr))
            {
                try
                {
                    _esendex = JsonConvertHelper.Deserialise<IntegrationSettingEsendex>(esendexStr);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings Esendex object from DB : " + e.Message);
                }
            }
            if (_esendex == null)
            {
                _esendex = new IntegrationSettingEsendex();
                EsendexOnChanged(_esendex, null);
                CommitAll();
            }

            _esendex.Changed += EsendexOnChanged;
        }

        private void EsendexOnChanged(object sender, EventArgs eventArgs)
        {
            if (sender == _esendex)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Esendex, JsonConvertHelper.Serialise(Esendex));
        }
        /// <summary>
        /// Null until the first FastSms read.
        /// </summary>
        private IIntegrationSettingFastSms _fastSms;

        public IIntegrationSettingFastSms FastSms
        {
            get
            {
                if (_fastSms == null)
                    InitialiseFastSmsSetting();
                return _fastSms;
            }
        }

        /// <summary>
        /// Same load for the FastSms key. An empty string and a failed parse both lead to a
        /// committed default object.
        /// </summary>
        private void InitialiseFastSmsSetting()
        {
            var fastSmsStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.FastSms);

            if (!string.IsNullOrEmpty(fastSmsStr))
            {
                try
                {
                    _fastSms = JsonConvertHelper.Deserialise<IntegrationSettingFastSms>(fastSmsStr);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings FastSMS object from DB : " + e.Message);
                }
            }
            if (_fastSms == null)
            {
                _fastSms = new IntegrationSettingFastSms();
                FastSmsOnChanged(_fastSms, null);
                CommitAll();
            }

            _fastSms.Changed += FastSmsOnChanged;
        }

        /// <summary>
        /// Any Changed event from the cached FastSms object re-serialises it in full under the
        /// FastSms key.
        /// </summary>
        private void FastSmsOnChanged(object sender, EventArgs eventArgs)
        {
            if (sender == _fastSms)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.FastSms, JsonConvertHelper.Serialise(FastSms));
        }
        /// <summary>
        /// Null until the first FireText read.
        /// </summary>
        private IIntegrationSettingFireText _fireText;

        public IIntegrationSettingFireText FireText
        {
            get
            {
                if (_fireText == null)
                    InitialiseFireTextSetting();
                return _fireText;
            }
        }

        /// <summary>
        /// Same load for the FireText key. The field is assigned before the handler is called, so
        /// the handler's read through the FireText getter does not recurse.
        /// </summary>
        private void InitialiseFireTextSetting()
        {
            var fireTextStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.FireText);

            if (!string.IsNullOrEmpty(fireTextStr))
            {
                try
                {
                    _fireText = JsonConvertHelper.Deserialise<IntegrationSettingFireText>(fireTextStr);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings FireText object from DB : " + e.Message);
                }
            }
            if (_fireText == null)
            {
                _fireText = new IntegrationSettingFireText();
                FireTextOnChanged(_fireText, null);
                CommitAll();
            }

            _fireText.Changed += FireTextOnChanged;
        }

        private void FireTextOnChanged(object sender, EventArgs eventArgs)
        {
            if (sender == _fireText)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.FireText, JsonConvertHelper.Serialise(FireText));
        }
        /// <summary>
        /// Null until the first Icetrak read.
        /// </summary>
        private IIntegrationSettingIcetrak _icetrak;

        public IIntegrationSettingIcetrak Icetrak
        {
            get
            {
                if (_icetrak == null)
                    InitialiseIcetrakSetting();
                return _icetrak;
            }
        }

        /// <summary>
        /// Same load for the Icetrak key, ending with Icetrak's handler subscribed to whichever
        /// object was loaded or created.
        /// </summary>
        private void InitialiseIcetrakSetting()
        {
            var icetrakStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Icetrak);

            if (!string.IsNullOrEmpty(icetrakStr))
            {
                try
                {
                    _icetrak = JsonConvertHelper.Deserialise<IntegrationSettingIcetrak>(icetrakStr);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings IceTrak object from DB : " + e.Message);
                }
            }
            if (_icetrak == null)
            {
                _icetrak = new IntegrationSettingIcetrak();
                IcetrakOnChanged(_icetrak, null);
                CommitAll();
            }

            _icetrak.Changed += IcetrakOnChanged;
        }

        private void IcetrakOnChanged(object sender, EventArgs eventArgs)
        {
            if (sender == _icetrak)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Icetrak, JsonConvertHelper.Serialise(Icetrak));
        }
        /// <summary>
        /// Null until the first Idibu read.
        /// </summary>
        private IIntegrationSettingIdibu _idibu;

        public IIntegrationSettingIdibu Idibu
        {
            get
            {
                if (_idibu == null)
                    InitialiseIdibuSetting();
                return _idibu;
            }
        }

        /// <summary>
        /// Same load for the Idibu key. The getter's null check guarantees this runs at most once
        /// unless the field is cleared.
        /// </summary>
        private void InitialiseIdibuSetting()
        {
            var idibuStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Idibu);

            if (!string.IsNullOrEmpty(idibuStr))
            {
                try
                {
                    _idibu = JsonConvertHelper.Deserialise<IntegrationSettingIdibu>(idibuStr);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings Idibu object from DB : " + e.Message);
                }
            }
            if (_idibu == null)
            {
                _idibu = new IntegrationSettingIdibu();
                IdibuOnChanged(_idibu, null);
                CommitAll();
            }

            _idibu.Changed += IdibuOnChanged;
        }

        private void IdibuOnChanged(object sender, EventArgs eventArgs)
        {
            if (sender == _idibu)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Idibu, JsonConvertHelper.Serialise(Idibu));
        }
        /// <summary>
        /// Null until the first LogicMelon read.
        /// </summary>
        private IIntegrationSettingLogicMelon _logicMelon;

        public IIntegrationSettingLogicMelon LogicMelon
        {
            get
            {
                if (_logicMelon == null)
                    InitialiseLogicMelonSetting();
                return _logicMelon;
            }
        }

        /// <summary>
        /// Same load for the LogicMelon key. Only the exception message reaches the log; the stack
        /// trace is dropped.
        /// </summary>
        private void InitialiseLogicMelonSetting()
        {
            var logicMelonStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.LogicMelon);

            if (!string.IsNullOrEmpty(logicMelonStr))
            {
                try
                {
                    _logicMelon = JsonConvertHelper.Deserialise<IntegrationSettingLogicMelon>(logicMelonStr);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings LogicMelon object from DB : " + e.Message);
                }
            }
            if (_logicMelon == null)
            {
                _logicMelon = new IntegrationSettingLogicMelon();
                LogicMelonOnChanged(_logicMelon, null);
                CommitAll();
            }

            _logicMelon.Changed += LogicMelonOnChanged;
        }

        private void LogicMelonOnChanged(object sender, EventArgs eventArgs)
        {
            if (sender == _logicMelon)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.LogicMelon, JsonConvertHelper.Serialise(LogicMelon));
        }
        /// <summary>
        /// Null until the first MailChimp read.
        /// </summary>
        private IIntegrationSettingMailChimp _mailChimp;

        public IIntegrationSettingMailChimp MailChimp
        {
            get
            {
                if (_mailChimp == null)
                    InitialiseMailChimpSetting();
                return _mailChimp;
            }
        }

        /// <summary>
        /// Same load for the MailChimp key. Reading the property is enough to create and commit a
        /// default if nothing usable is stored.
        /// </summary>
        private void InitialiseMailChimpSetting()
        {
            var mailChimpStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.MailChimp);

            if (!string.IsNullOrEmpty(mailChimpStr))
            {
                try
                {
                    _mailChimp = JsonConvertHelper.Deserialise<IntegrationSettingMailChimp>(mailChimpStr);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings MailChimp object from DB : " + e.Message);
                }
            }
            if (_mailChimp == null)
            {
                _mailChimp = new IntegrationSettingMailChimp();
                MailChimpOnChanged(_mailChimp, null);
                CommitAll();
            }

            _mailChimp.Changed += MailChimpOnChanged;
        }

        private void MailChimpOnChanged(object sender, EventArgs eventArgs)
        {
            if (sender == _mailChimp)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.MailChimp, JsonConvertHelper.Serialise(MailChimp));
        }
        /// <summary>
        /// Null until the first Merit read.
        /// </summary>
        private IIntegrationSettingMerit _merit;

        public IIntegrationSettingMerit Merit
        {
            get
            {
                if (_merit == null)
                    InitialiseMeritSetting();
                return _merit;
            }
        }

        /// <summary>
        /// Same load for the Merit key, storing the default as JSON so the next manager instance
        /// deserialises it instead of rebuilding it.
        /// </summary>
        private void InitialiseMeritSetting()
        {
            var meritStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Merit);

            if (!string.IsNullOrEmpty(meritStr))
            {
                try
                {
                    _merit = JsonConvertHelper.Deserialise<IntegrationSettingMerit>(meritStr);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings Merit object from DB : " + e.Message);
                }
            }
            if (_merit == null)
            {
                _merit = new IntegrationSettingMerit();
                MeritOnChanged(_merit, null);
                CommitAll();
            }

            _merit.Changed += MeritOnChanged;
        }

        private void MeritOnChanged(object sender, EventArgs eventArgs)
        {
            if (sender == _merit)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Merit, JsonConvertHelper.Serialise(Merit));
        }
        /// <summary>
        /// Null until the first Sage50Accounts read.
        /// </summary>
        private IIntegrationSettingSage50Accounts _sage50Accounts;

        public IIntegrationSettingSage50Accounts Sage50Accounts
        {
            get
            {
                if (_sage50Accounts == null)
                    InitialiseSage50AccountSetting();
                return _sage50Accounts;
            }
        }

        /// <summary>
        /// Same load for the Sage50Accounts key, backing the Sage50Accounts property despite the
        /// singular method name.
        /// </summary>
        private void InitialiseSage50AccountSetting()
        {
            var sage50AccountsStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Sage50Accounts);

            if (!string.IsNullOrEmpty(sage50AccountsStr))
            {
                try
                {
                    _sage50Accounts = JsonConvertHelper.Deserialise<IntegrationSettingSage50Accounts>(sage50AccountsStr);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings Sage50 Accounts object from DB : " + e.Message);
                }
            }
            if (_sage50Accounts == null)
            {
                _sage50Accounts = new IntegrationSettingSage50Accounts();
                Sage50AccountsOnChanged(_sage50Accounts, null);
                CommitAll();
            }

            _sage50Accounts.Changed += Sage50AccountsOnChanged;
        }

        private void Sage50AccountsOnChanged(object sender, EventArgs eventArgs)
        {
            if (sender == _sage50Accounts)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Sage50Accounts, JsonConvertHelper.Serialise(Sage50Accounts));
        }
        /// <summary>
        /// Null until the first Sage50Payroll read.
        /// </summary>
        private IIntegrationSettingSage50Payroll _sage50Payroll;

        public IIntegrationSettingSage50Payroll Sage50Payroll
        {
            get
            {
                if (_sage50Payroll == null)
                    InitialiseSage50PayrollSetting();
                return _sage50Payroll;
            }
        }

        /// <summary>
        /// Same load for the Sage50Payroll key; its handler writes only under
        /// IntegrationSettingId.Sage50Payroll.
        /// </summary>
        private void InitialiseSage50PayrollSetting()
        {
            var sage50PayrollStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Sage50Payroll);

            if (!string.IsNullOrEmpty(sage50PayrollStr))
            {
                try
                {
                    _sage50Payroll = JsonConvertHelper.Deserialise<IntegrationSettingSage50Payroll>(sage50PayrollStr);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings Sage50 Payroll object from DB : " + e.Message);
                }
            }
            if (_sage50Payroll == null)
            {
                _sage50Payroll = new IntegrationSettingSage50Payroll();
                Sage50PayrollOnChanged(_sage50Payroll, null);
                CommitAll();
            }

            _sage50Payroll.Changed += Sage50PayrollOnChanged;
        }

        private void Sage50PayrollOnChanged(object sender, EventArgs eventArgs)
        {
            if (sender == _sage50Payroll)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Sage50Payroll, JsonConvertHelper.Serialise(Sage50Payroll));
        }

        /// <summary>
        /// Null until the first Tempaid read.
        /// </summary>
        private IIntegrationSettingTempaid _tempaid;

        public IIntegrationSettingTempaid Tempaid
        {
            get
            {
                if (_tempaid == null)
                    InitialiseTempaidSetting();
                return _tempaid;
            }
        }

        /// <summary>
        /// Same load for the Tempaid key: deserialise, default and commit if needed, then subscribe
        /// TempaidOnChanged.
        /// </summary>
        private void InitialiseTempaidSetting()
        {
            var tempaidStr = GetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Tempaid);

            if (!string.IsNullOrEmpty(tempaidStr))
            {
                try
                {
                    _tempaid = JsonConvertHelper.Deserialise<IntegrationSettingTempaid>(tempaidStr);
                }
                catch (Exception e)
                {
                    Log.MissingConfigurationSetting("Failed to deserialise Integration Settings Tempaid object from DB : " + e.Message);
                }
            }
            if (_tempaid == null)
            {
                _tempaid = new IntegrationSettingTempaid();
                TempaidOnChanged(_tempaid, null);
                CommitAll();
            }

            _tempaid.Changed += TempaidOnChanged;
        }

        private void TempaidOnChanged(object sender, EventArgs eventArgs)
        {
            // Serialises the whole Tempaid object through the getter, which returns the cached
            // field at this point.
            if (sender == _tempaid)
                SetCurrentStringValue(SettingType.Integration, IntegrationSettingId.Tempaid, JsonConvertHelper.Serialise(Tempaid));
        }
        /// <summary>
        /// Overrides the base lazy-load hook to query only integration-type rows. The setting type
        /// is passed to the DAO as a byte. The cast assumes Dao holds an ISettingDao, the type
        /// every constructor here passes to the base.
        /// </summary>
        protected override void RunLazyLoading()
        {
            RunToListAdaptor(() => ((ISettingDao)Dao).Select((byte)SettingType.Integration));
        }
        #endregion
    }
}
