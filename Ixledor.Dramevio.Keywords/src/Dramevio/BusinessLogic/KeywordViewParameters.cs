/*
 * Holds the view and filter settings for a keyword list, tied to a Guid, and turns them to and
 * from JSON through the GetJson and UpdateParameters overrides of BaseSelectParameters. Every
 * setter raises OnPropertyChanged. LifetimeStatus and StrengthFilter skip the event when the value
 * is unchanged, but ListViewType raises it on every assignment. The ShouldSerialize methods report
 * a property as worth writing only when it differs from its default. For the two filters,
 * SaveFilterOptions must also be on.
 */
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using System;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class KeywordViewParameters : BaseSelectParameters, IKeywordViewParameters
    {
        private ListViewTypes _listViewType;
        private KeywordLifetimeStatus _lifetimeStatus;
        private decimal _strengthFilter;

        /// <summary>
        /// The Guid is set first. ListViewType is set through its field, so no change event fires
        /// during construction.
        /// </summary>
        public KeywordViewParameters(Guid guid) : base(false, false)
        {
            SetGuid(guid);
            _listViewType = ListViewTypes.Normal;
        }

        [DataMember(Name = "ListViewType")]
        public ListViewTypes ListViewType {
            get => _listViewType;
            set
            {
                _listViewType = value;
                OnPropertyChanged(nameof(ListViewType));
            }
        }

        [DataMember(Name = "LifetimeStatus")]
        public KeywordLifetimeStatus LifetimeStatus {
            get => _lifetimeStatus;
            set
            {
                if (value == _lifetimeStatus) return;
                _lifetimeStatus = value;
                OnPropertyChanged(nameof(LifetimeStatus));
            }
        }
        
        [DataMember(Name = "StrengthFilter")]
        public decimal StrengthFilter {
            get => _strengthFilter;
            set
            {
                if (value == _strengthFilter) return;
                _strengthFilter = value;
                OnPropertyChanged(nameof(StrengthFilter));
            }
        }

        public bool ShouldSerializeListViewType()
        {
            return ListViewType != ListViewTypes.Normal;
        }

        /// <summary>
        /// A zero value means no filter and is left out. For example, with SaveFilterOptions on, a
        /// StrengthFilter of 0.5 is written but 0 is not, and with SaveFilterOptions off neither is
        /// written.
        /// </summary>
        public bool ShouldSerializeLifetimeStatus()
        {
            return SaveFilterOptions && LifetimeStatus != 0;
        }     

        public bool ShouldSerializeStrengthFilter()
        {
            return SaveFilterOptions && StrengthFilter != 0;
        }
        
        protected override string GetJson()
        {
            return JsonConvertHelper.Serialise(this);
        }

        protected override void UpdateParameters(string jsonString, bool keepDates)
        {
            // The JSON is read into a separate KeywordViewParameters, and CloneParams then copies
            // from it into this instance, passing keepDates through.
            CloneParams(JsonConvertHelper.Deserialise<KeywordViewParameters>(jsonString), keepDates);
        }

        protected override void DoInitialize()
        {
            base.DoInitialize();
            // The list view type is reset after the base reset, through the setter, so listeners
            // receive a change event.
            ListViewType = ListViewTypes.Normal;
        }
    }
}
