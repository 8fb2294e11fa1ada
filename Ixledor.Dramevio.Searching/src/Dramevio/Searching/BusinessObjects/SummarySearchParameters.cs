/*
 * Holds the summary text filter of a search: free text plus an option that can instead select the
 * None case. HasValue and NoneAssigned report which case applies. SummarySearchTextSql passes the
 * text through SearchHelper.ConvertBuzzWordToCode and then builds a contains query for the given
 * table. The SummarySearchText setter raises no change notice, so Updated lets a caller announce
 * changes to both properties at once.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    [DataContract]
    public class SummarySearchParameters : BaseSearchNotifyParameter, ISummarySearchParameters
    {
        private SearchValueType? _summaryOption;

        public SummarySearchParameters()
        {
            SummaryOption = SearchValueType.Entry;
        }

        [DataMember(Name = "SummarySearchText")]
        public string SummarySearchText { get; set; }

        [DataMember(Name = "SummaryOption")]
        public SearchValueType? SummaryOption
        {
            get { return _summaryOption; }
            set
            {
                _summaryOption = value;
                OnPropertyChanged(nameof(SummaryOption));
            }
        }

        #region Implementation of ISummarySearchParameters

        public bool HasValue
        {
            // None counts as set with no text; Entry or any other option needs non-empty text.
            get { return SummaryOption == SearchValueType.None || !string.IsNullOrEmpty(SummarySearchText); }
        }

        public bool NoneAssigned
        {
            get { return SummaryOption == SearchValueType.None; }
        }

        public string SummarySearchTextSql(DramevioTableId tableId, bool? isFirst = null)
        {
            // With None no query is built, even if text is still present.
            if (SummaryOption == SearchValueType.None) return null;
            // The text is converted first, so every per-table builder receives the same converted
            // text; isFirst is passed through unchanged.
            var text = SearchHelper.ConvertBuzzWordToCode(SummarySearchText, true);
            switch (tableId)
            {
                case DramevioTableId.Profile:
                    {
                        return SearchHelper.ConvertToSqlContainQueryForProfile(text, isFirst);
                    }
                case DramevioTableId.Company:
                    {
                        return SearchHelper.ConvertToSqlContainQueryForCompany(text, isFirst);
                    }
                case DramevioTableId.Contact:
                    {
                        return SearchHelper.ConvertToSqlContainQueryForContact(text, isFirst);
                    }
                case DramevioTableId.JobDescription:
                    {
                        return SearchHelper.ConvertToSqlContainQueryForJobDescription(text, isFirst);
                    }
            }
            // Any table id not listed above yields null, the same result as the None case.
            return null;
        }

        public void Updated()
        {
            OnPropertyChanged(nameof(SummarySearchText));
            OnPropertyChanged(nameof(SummaryOption));
        }

        #endregion

        public bool ShouldSerializeSummarySearchText()
        {
            // Text left over from before is not written once the option is None.
            return SummaryOption != SearchValueType.None && !string.IsNullOrEmpty(SummarySearchText);
        }

        public bool ShouldSerializeSummarySummaryOption()
        {
            // Entry is the constructor default, so only a changed option is written; a null option
            // differs from Entry and is written as well.
            return SummaryOption != SearchValueType.Entry;
        }
    }
}
