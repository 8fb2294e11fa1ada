/*
 * Holds one list criterion of a search: the selected integer ids, the SearchValueType that says
 * how to apply them, and an optional table id used when formatting them. Callers fill or reset the
 * ids through UpdateSelectedIdList and ClearSelected, and read them back as a comma string through
 * GetFilteredIdList or IdStringList. A None value type counts as a value even with no ids. When
 * built with disableProtect true, the option reports no value, returns false from ShouldSerialize
 * and yields no id string, whatever it holds.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    [DataContract]
    public class SearchListOption : BaseSearchNotifyParameter, ISearchListOption
    {
        private string _displayText;
        private SearchValueType _valueType;


        /// <summary>
        /// Fixed at construction; when true it overrides HasValue, ShouldSerialize and
        /// GetFilteredIdList whatever Items and ValueType hold.
        /// </summary>
        private readonly bool _disableProtected;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="disableProtect"></param>
        public SearchListOption(bool disableProtect = false)
        {
            Items = new List<int>();

            ValueType = SearchValueType.Any;

            _disableProtected = disableProtect;
        }


        [DataMember(Name = "TableId")]
        public DramevioTableId TableId { get; set; }


        /// <summary>
        ///   Get or set value option
        /// </summary>
        [DataMember(Name = "ValueType")]
        public SearchValueType ValueType
        {
            get { return _valueType; }
            set
            {
                // Notifications fire only on an actual change; HasValue depends on ValueType, so
                // its notification is raised too.
                if (_valueType != value)
                {
                    _valueType = value;

                    OnPropertyChanged("ValueType");
                    OnPropertyChanged("HasValue");
                    OnPropertyChanged("HasOneValue");
                }
            }
        }

        /// <summary>
        ///   Get collection of values
        /// </summary>
        [DataMember(Name = "Items")]
        public List<int> Items { get; private set; }

        /// <summary>
        /// Gets or sets the display text.
        /// </summary>
        /// <value>The display text.</value>
        public string DisplayText
        {
            get { return _displayText; }
            set
            {
                _displayText = value;
                OnPropertyChanged("DisplayText");
            }
        }

        public bool IsTrace { get; set; }

        /// <summary>
        ///   Get if nothing was found for the search.
        /// </summary>
        public bool WhereNoneFound
        {
            get { return ValueType == SearchValueType.None; }
        }

        public string IdStringList
        {
            get { return GetFilteredIdList(null); }
        }


        /// <summary>
        ///   Get if have found any value
        /// </summary>
        public bool HasValue
        {
            // For example, empty Items with ValueType None gives true; empty Items with ValueType
            // Any gives false, and SearchValueType then reports Ignore.
            get { return !_disableProtected && (Items.Count > 0 || WhereNoneFound); }
        }

        public bool HasOneValue
        {
            get { return Items.Count == 1; }
        }


        /// <summary>
        /// Searchs the type of the value.
        /// </summary>
        /// <value>The type of the search value.</value>
        public SearchValueType SearchValueType
        {
            get { return HasValue ? ValueType :  SearchValueType.Ignore; }
        }

        /// <summary>
        /// Declared with new, so it hides the inherited ShouldSerialize, and a call through a
        /// base-class reference does not reach this one; it mirrors HasValue but also tolerates a
        /// null Items.
        /// </summary>
        public new bool ShouldSerialize()
        {
            return !_disableProtected && ((Items != null && Items.Count > 0) || ValueType == SearchValueType.None);
        }

       

        public bool ShouldSerializeTableId()
        {
            return TableId != DramevioTableId.Unknown;
        }



        public bool ShouldSerializeItems()
        {
            return Items != null && Items.Count > 0;
        }



        public void UpdateSelectedIdList(IEnumerable<int> idList, bool isLoading)
        {
            // While loading, the current selection is left untouched.
            if (isLoading)
                return;


            Items.Clear();

            // A null list clears the ids but returns before the notifications, so HasValue
            // watchers are not told of that change; duplicates in idList are kept.
            if (idList == null)
                return;

            foreach (var item in idList)
            {
                Items.Add(item);
            }

            OnPropertyChanged("HasValue");
            OnPropertyChanged("HasOneValue");
        }

        public void ClearSelected(bool isLoading)
        {
            if (isLoading)
                return;

            // Resets to an empty selection: no ids, ValueType back to Any (notifying only if it
            // changed) and no display text.
            Items.Clear();

            ValueType = SearchValueType.Any;
            DisplayText = null;

            OnPropertyChanged("HasValue");
            OnPropertyChanged("HasOneValue");
        }



        public string GetFilteredIdList(int? excludeId)
        {
            if (ValueType == SearchValueType.None || _disableProtected)
                return null;


            // Works on a copy, so the exclusion never alters Items; List.Remove drops only the
            // first match, and nothing if the id is absent. Emptiness is still tested on Items, so
            // excluding the only id passes an empty list to the helper.
            var ids = new List<int>(Items);

            if (excludeId != null)
                ids.Remove((int) excludeId);


            if (TableId != DramevioTableId.Unknown)
            {

                // Only Any and Selected produce a string, and other types such as Ignore give
                // null. For example, Items [4, 7] with exclude 4 and ValueType Selected passes [7]
                // and the table id to the table-aware helper.
                if (Items.Count > 0 && (ValueType == SearchValueType.Any || ValueType == SearchValueType.Selected))
                    return ListHelper.ConvertTableIntListToCommaString(ids, (int) TableId);

                return null;
            }

            // Same rule without a table id. For example, Items [4, 7] with exclude 4 and ValueType
            // Any passes [7] to ConvertIntListToCommaString.
            if (Items.Count > 0 && (ValueType == SearchValueType.Any || ValueType == SearchValueType.Selected))
                return ListHelper.ConvertIntListToCommaString(ids);

            return null;
        }
    }
}
