/*
 * Holds the term criteria of a search: a mode in TermOption, an agreed-date range, a status list,
 * a negotiated-by user list and an attachment option. Only the SearchTerms mode, reported by
 * CanSelectOptions, unlocks the date range and the two lists. Switching TermOption to any other
 * mode clears them through ClearSelected, and outside that mode the Search getters return null or
 * All whatever is stored. The ShouldSerialize methods follow the same mode test. The explicit
 * interface members let callers swap the range and lists through interfaces, casting them to the
 * concrete classes.
 */
using System;
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    [DataContract]
    public class TermSearchParameters : BaseSearchNotifyParameter, ITermSearchParameters
    {
        private SearchTermsOption _termOption;
        private SearchTermsAttachmentOption _attachmentOption;

        public TermSearchParameters()
        {
            TermOption = SearchTermsOption.None;
            AgreedDateRange = new SearchDateRange(SearchArchiveState.OnlyNotArchived, true, true);
            TermsStatusList = new SearchListOption(false);
            NegotiatedByUserList = new SearchListOption(false);
            AttachmentOption = SearchTermsAttachmentOption.None;
        }

        [DataMember(Name = "TermOption")]
        public SearchTermsOption TermOption
        {
            get { return _termOption; }
            set
            {
                // Assigning the current mode returns at once, so it raises no notices and clears
                // nothing; the constructor's assignment of None, which equals the default field
                // value, clears nothing for the same reason.
                if (_termOption == value) return;
                _termOption = value;
                OnPropertyChanged(nameof(TermOption));
                // CanSelectOptions is derived from TermOption, so it is announced by name
                // alongside it.
                OnPropertyChanged("CanSelectOptions");
                // Leaving SearchTerms wipes the dates, both lists and the attachment option, so
                // switching back later does not restore earlier selections.
                if (_termOption != SearchTermsOption.SearchTerms) ClearSelected(false);
            }
        }

        [DataMember(Name = "AgreedDateRange")]
        public SearchDateRange AgreedDateRange { get; set; }

        [DataMember(Name = "TermsStatusList")]
        public SearchListOption TermsStatusList { get; set; }

        [DataMember(Name = "NegotiatedByUserList")]
        public SearchListOption NegotiatedByUserList { get; set; }

        [DataMember(Name = "Attachment")]
        public SearchTermsAttachmentOption AttachmentOption
        {
            get { return _attachmentOption; }
            set
            {
                _attachmentOption = value;
                OnPropertyChanged(nameof(AttachmentOption));
            }
        }

        #region Implementation of ITermSearchParameters

        ISearchDateRange ITermSearchParameters.AgreedDateRange
        {
            get { return AgreedDateRange; }
            // The cast throws InvalidCastException for any ISearchDateRange that is not a
            // SearchDateRange; the two list setters below behave the same way.
            set { AgreedDateRange = (SearchDateRange)value; }
        }

        ISearchListOption ITermSearchParameters.TermsStatusList
        {
            get { return TermsStatusList; }
            set { TermsStatusList = (SearchListOption)value; }
        }

        ISearchListOption ITermSearchParameters.NegotiatedByUserList
        {
            get { return NegotiatedByUserList; }
            set { NegotiatedByUserList = (SearchListOption)value; }
        }

        #endregion


        public bool HasValue
        {
            get
            {
                // The mode test compares enum values by number, so any option whose value is
                // greater than None counts. Any other single part being set is enough to make the
                // whole object count as set.
                return TermOption > SearchTermsOption.None || AgreedDateRange.HasValue || TermsStatusList.HasValue || NegotiatedByUserList.HasValue || AttachmentOption != SearchTermsAttachmentOption.None;
            }
        }

        public SearchTermsOption SearchTermOption
        {
            // Reports None whenever nothing at all is set, even if TermOption holds another mode.
            get { return HasValue ? TermOption : SearchTermsOption.None; }
        }

        public DateTime? SearchAgreedFrom
        {
            // Outside SearchTerms mode this is null even if the range still holds dates;
            // SearchAgreedTo behaves the same.
            get { return CanSelectOptions ? AgreedDateRange.SearchFrom : null; }
        }

        public DateTime? SearchAgreedTo
        {
            get { return CanSelectOptions ? AgreedDateRange.SearchTo : null; }
        }

        public string SearchStatusIdList
        {
            get
            {
                return CanSelectOptions ? TermsStatusList.IdStringList : null;
            }
        }

        public SearchValueType SearchStatusListOption
        {
            get
            {
                // Example: with TermOption None the status filter reports All, so no status
                // restriction applies, regardless of the list contents.
                return CanSelectOptions ? TermsStatusList.SearchValueType : SearchValueType.All;
            }
        }

        public string SearchNegotiatedByUserIdList
        {
            get
            {
                return CanSelectOptions ? NegotiatedByUserList.IdStringList : null;
            }
        }

        public SearchTermsAttachmentOption SearchAttachmentOption
        {
            // Example: TermOption EnteredByUserLimacId reports None even when AttachmentOption is
            // set; every other mode passes the stored option through.
            get { return TermOption == SearchTermsOption.EnteredByUserLimacId ? SearchTermsAttachmentOption.None : AttachmentOption; }
        }

        public bool CanSelectOptions
        {
            get { return TermOption == SearchTermsOption.SearchTerms; }
        }

        /// <summary>
        /// Each part is null-checked so clearing works even when a range or list has been replaced
        /// with null; isLoading is handed to both lists unchanged. Resetting AttachmentOption goes
        /// through its setter and so raises a change notice.
        /// </summary>
        public void ClearSelected(bool isLoading)
        {
            if (AgreedDateRange != null)
            {
                AgreedDateRange.From = null;
                AgreedDateRange.To = null;
            }
            if (TermsStatusList != null) TermsStatusList.ClearSelected(isLoading);
            if (NegotiatedByUserList != null) NegotiatedByUserList.ClearSelected(isLoading);
            AttachmentOption = SearchTermsAttachmentOption.None;
        }

        public bool ShouldSerializeTermOption()
        {
            // TermOption is written whenever any part is set, including when the mode itself is
            // None.
            return HasValue;
        }

        public bool ShouldSerializeTermsStatusList()
        {
            return CanSelectOptions && TermsStatusList != null && TermsStatusList.HasValue;
        }

        public bool ShouldSerializeAgreedDateRange()
        {
            return CanSelectOptions && AgreedDateRange != null && AgreedDateRange.HasValue;
        }

        public bool ShouldSerializeNegotiatedByUserList()
        {
            return CanSelectOptions && NegotiatedByUserList != null && NegotiatedByUserList.HasValue;
        }

        public bool ShouldSerializeAttachmentOption()
        {
            // The attachment option is written only in SearchTerms mode, although
            // SearchAttachmentOption also reports it in other modes.
            return CanSelectOptions && AttachmentOption != SearchTermsAttachmentOption.None;
        }
    }
}
