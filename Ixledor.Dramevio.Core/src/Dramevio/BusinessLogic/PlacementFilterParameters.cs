/*
 * Holds the six on/off switches used to filter placement lists, built on the shared
 * select-parameter base. Each switch is a data-contract property whose setter raises a change
 * notification only when the value actually changes. The base class drives persistence. GetJson
 * writes the whole object as JSON, and UpdateParameters reads JSON into a new instance and copies
 * it in through CloneParams. DoInitialize sets every switch to true, so a freshly initialised
 * filter excludes nothing.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// Provides parameters for use in filtering Placements lists
    /// </summary>
    [DataContract]
    public class PlacementFilterParameters: BaseSelectParameters, IPlacementFilterParameters
    {
        /// <summary>
        /// These backing fields hold the default false until a setter assigns them.
        /// </summary>
        private bool _includeLive;
        private bool _includeEnded;
        private bool _includeDidNotStart;
        private bool _includePermanent;
        private bool _includeContract;
        private bool _includeTemporary;

        /// <summary>
        /// SetGuid comes before InitializeParameters, so the guid is already in place while
        /// initialisation runs.
        /// </summary>
        public PlacementFilterParameters(System.Guid guid) : base(true, false)
        {
            SetGuid(guid);
            InitializeParameters();
        }

        /// <summary>
        /// The Name fixes the key under data-contract serialisation, so renaming the property alone
        /// does not change the serialised name.
        /// </summary>
        [DataMember(Name = "IncludeLive")]
        public bool IncludeLive
        {
            get { return _includeLive; }
            set
            {
                // The early return skips OnPropertyChanged when the value is unchanged, so
                // listeners hear only real changes. The other five setters follow the same rule.
                if (_includeLive == value) { return; }
                _includeLive = value;
                OnPropertyChanged("IncludeLive");
            }
        }

        [DataMember(Name = "IncludeEnded")]
        public bool IncludeEnded
        {
            get { return _includeEnded; }
            set
            {
                if (_includeEnded == value) { return; }
                _includeEnded = value;
                OnPropertyChanged("IncludeEnded");
            }
        }

        [DataMember(Name = "IncludeDidNotStart")]
        public bool IncludeDidNotStart
        {
            get { return _includeDidNotStart; }
            set
            {
                if (_includeDidNotStart == value) { return; }
                _includeDidNotStart = value;
                OnPropertyChanged("IncludeDidNotStart");
            }
        }

        [DataMember(Name = "IncludePermanent")]
        public bool IncludePermanent
    {
            get { return _includePermanent; }
            set
            {
                if (value == _includePermanent) { return; }
                _includePermanent = value;
                OnPropertyChanged("IncludePermanent");
            }
        }

        [DataMember(Name = "IncludeContract")]
        public bool IncludeContract
        {
            get { return _includeContract; }
            set
            {
                if (value == _includeContract) { return; }
                _includeContract = value;
                OnPropertyChanged("IncludeContract");
            }
        }

        [DataMember(Name = "IncludeTemporary")]
        public bool IncludeTemporary
        {
            get { return _includeTemporary; }
            set
            {
                if (value == _includeTemporary) { return; }
                _includeTemporary = value;
                OnPropertyChanged("IncludeTemporary");
            }
        }



        protected override string GetJson()
        {
            // The whole object is serialised, so every DataMember switch goes into the JSON.
            return JsonConvertHelper.Serialise(this);
        }

        /// <summary>
        /// The deserialised instance is used only as the source for CloneParams. keepDates is
        /// passed through unchanged.
        /// </summary>
        protected override void UpdateParameters(string jsonString, bool keepDates)
        {
            CloneParams(JsonConvertHelper.Deserialise<PlacementFilterParameters>(jsonString), keepDates);
        }

        protected override void DoInitialize()
        {
            // The base defaults are applied before the switches are set.
            base.DoInitialize();
            // On a new instance each field is still false, so each of these six assignments raises
            // its change notification.
            IncludeLive = true;
            IncludeEnded = true;
            IncludeDidNotStart = true;
            IncludePermanent = true;
            IncludeContract = true;
            IncludeTemporary = true;
        }
    }
}
