/*
 * Holds the split-fee filter of a search, which narrows results either by a list of users or by
 * one company, as chosen by SplitType. The constructor starts in user-list mode with an empty
 * list. HasValue, IdStringList and SearchCompanyId read only the criterion that matches the
 * current mode, so a value left over in the other mode is ignored. The ShouldSerialize methods
 * apply the same mode test, so only the active criterion is written.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    [DataContract]
    public class SplitFeeSearchParameter : BaseSearchNotifyParameter, ISplitFeeSearchParameter
    {
        private SearchSplitType? _splitType;

        public SplitFeeSearchParameter()
        {
            SplitByUserList = new SearchListOption(false);
            SplitType = SearchSplitType.ByUserList;
        }

        [DataMember(Name = "SplitType")]
        public SearchSplitType? SplitType
        {
            get { return _splitType; }
            set
            {
                _splitType = value;
                OnPropertyChanged(nameof(SplitType));
            }
        }

        [DataMember(Name = "SplitByUserList")]
        public SearchListOption SplitByUserList { get; set; }

        [DataMember(Name = "CompanyId")]
        public int? CompanyId { get; set; }

        #region Implementation of ISplitFeeSearchParameter

        public bool HasValue
        {
            // Example: SplitType Company with CompanyId 5 counts as set even if the user list has
            // entries; with SplitType null neither branch matches and the result is false.
            get { return (SplitType == SearchSplitType.ByUserList && SplitByUserList.HasValue) || (SplitType == SearchSplitType.Company && CompanyId.HasValue); }
        }

        public string IdStringList
        {
            // Company mode yields null here even when users are still selected.
            get { return SplitType == SearchSplitType.ByUserList ? SplitByUserList.IdStringList : null; }
        }

        public int? SearchCompanyId
        {
            get { return SplitType == SearchSplitType.Company ? CompanyId : null; }
        }

        ISearchListOption ISplitFeeSearchParameter.SplitByUserList
        {
            get { return SplitByUserList; }
            // The cast throws InvalidCastException if the assigned ISearchListOption is not a
            // SearchListOption.
            set { SplitByUserList = (SearchListOption)value; }
        }

        #endregion

        public bool ShouldSerializeSplitType()
        {
            // ByUserList is the constructor default, so it is written only when it differs from
            // that default; null is not written either.
            return SplitType.HasValue && SplitType.Value != SearchSplitType.ByUserList;
        }

        public bool ShouldSerializeSplitByUserList()
        {
            return SplitType == SearchSplitType.ByUserList && SplitByUserList != null && SplitByUserList.HasValue;
        }

        public bool ShouldSerializeCompanyId()
        {
            return SplitType == SearchSplitType.Company && CompanyId.HasValue;
        }
    }
}
