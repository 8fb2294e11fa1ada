/*
 * Holds one text criterion: typed text or a picked entry id, a match option, and a value option
 * that can select None instead. SearchString turns the trimmed text into a pattern for the chosen
 * option. The plain matches get percent wildcards, while email, web address, phone and any-of
 * options go through SearchHelper. SearchExtraString supplies a second value for exact email and
 * exact phone matches. IsNoneAssigned is a boolean view over ValueOption, and the ShouldSerialize
 * methods leave out default values and parts that None makes irrelevant.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    [DataContract]
    public class TextSearchOptionString : BaseSearchNotifyParameter, ITextSearchOptionString
    {
        private int? _entryId;
        private SearchValueType _valueOption;
        private string _entryText;

        public TextSearchOptionString()
        {
            // Contains and Entry are the defaults that ShouldSerializeValueOption treats as
            // nothing to write.
            Option = SearchTextOption.Contains;
            ValueOption = SearchValueType.Entry;
        }

        [DataMember(Name = "EntryText")]
        public string EntryText
        {
            get { return _entryText; }
            set
            {
                _entryText = value;
                OnPropertyChanged(nameof(EntryText));
            }
        }

        [DataMember(Name = "EntryId")]
        public int? EntryId
        {
            get { return _entryId; }
            set
            {
                _entryId = value;
                OnPropertyChanged(nameof(EntryId));
            }
        }

        [DataMember(Name = "Option")]
        public SearchTextOption Option { get; set; }

        [DataMember(Name = "ValueOption")]
        public SearchValueType ValueOption
        {
            get { return _valueOption; }
            set
            {
                _valueOption = value;
                OnPropertyChanged(nameof(ValueOption));
            }
        }

        public bool IsNoneAssigned
        {
            get { return ValueOption == SearchValueType.None; }
            set
            {
                // Setting false always returns to Entry, so an All value becomes Entry; setting
                // true selects None.
                ValueOption = value ? SearchValueType.None : SearchValueType.Entry;
            }
        }

        /// <summary>
        /// Plain settable name with no notification; none of the members shown here read it.
        /// </summary>
        public string FieldName { get; set; }

        #region Implementation of ITextSearchOptionString

        public string SearchString
        {
            get
            {
                // Empty text or the None case gives null before trimming; whitespace-only text
                // passes this check and trims to an empty string.
                if (string.IsNullOrEmpty(EntryText) || IsNoneAssigned) return null;
                var entryText = EntryText.Trim();
                switch (Option)
                {
                    case SearchTextOption.Equals:
                        {
                            return entryText;
                        }
                    case SearchTextOption.StartsWith:
                        {
                            // Example: EntryText " smith " with StartsWith becomes "smith%"; with
                            // Contains it becomes "%smith%".
                            return $"{entryText}%";
                        }
                    case SearchTextOption.Contains:
                        {
                            return $"%{entryText}%";
                        }
                    case SearchTextOption.EndsWith:
                        {
                            return $"%{entryText}";
                        }
                    case SearchTextOption.ExactMatchEmail:
                        {
                            return SearchHelper.GetCleanSearchEmailText(entryText, true);
                        }
                    case SearchTextOption.AnyMatchEmail:
                        {
                            return SearchHelper.GetCleanSearchEmailText(entryText, false);
                        }
                    case SearchTextOption.ExactMatchUrl:
                        {
                            return SearchHelper.GetCleanSearchWebAddressText(entryText);
                        }
                    case SearchTextOption.ExactMatchPhone:
                        {
                            return SearchHelper.GetCleanSearchPhoneNumberText(entryText, true);
                        }
                    case SearchTextOption.AnyMatchPhone:
                        {
                            return SearchHelper.GetCleanSearchPhoneNumberText(entryText, false);
                        }
                    case SearchTextOption.ExactMatchesAny:
                        {
                            return SearchHelper.ConvertToPipeString(entryText);
                        }
                }
                // Any option not listed, such as None, gives null.
                return null;
            }
        }


        public string SearchExtraString
        {
            get
            {
                if (string.IsNullOrEmpty(EntryText) || IsNoneAssigned) return null;
                var entryText = EntryText.Trim();
                switch (Option)
                {
                    // Only the exact email and exact phone options produce an extra string; every
                    // other option gives null.
                    case SearchTextOption.ExactMatchEmail:
                        {
                            return SearchHelper.GetDomainFromPossibleEmailAddress(entryText);
                        }
                    case SearchTextOption.ExactMatchPhone:
                        {
                            return SearchHelper.GetExtraSearchContent(entryText, true, false);
                        }
                }
                return null;
            }
        }

        public int? SearchEntryId
        {
            // A picked id is hidden while None is selected, but it stays stored and returns if the
            // value option changes back.
            get { return IsNoneAssigned ? null : EntryId; }
        }

        public bool HasValue
        {
            get
            {
                // None counts as set on its own; otherwise either text or an id is enough.
                return !string.IsNullOrEmpty(EntryText) || EntryId.HasValue || ValueOption == SearchValueType.None;
            }
        }

        public SearchValueType SearchValueOption
        {
            // Example: ValueOption Entry with no text and no id reports All, meaning no filter;
            // All itself and any set value pass through unchanged.
            get { return ValueOption == SearchValueType.All || HasValue ? ValueOption : SearchValueType.All; }
        }

        #endregion

        public bool ShouldSerialize()
        {
            return HasValue;
        }

        public bool ShouldSerializeOption()
        {
            // Option is skipped under None because no text is matched then.
            return ValueOption != SearchValueType.None && Option != SearchTextOption.None;
        }

        public bool ShouldSerializeValueOption()
        {
            // Entry is the constructor default, so only None or All is written.
            return ValueOption != SearchValueType.Entry;
        }

        public bool ShouldSerializeEntryId()
        {
            // Id and text are withheld under None even if values remain from an earlier entry.
            return ValueOption != SearchValueType.None && EntryId != null;
        }

        public bool ShouldSerializeEntryText()
        {
            return ValueOption != SearchValueType.None && !string.IsNullOrEmpty(EntryText);
        }
    }
}
