/*
 * Swaps buzzwords for codes in free text and back again, and also checks for duplicate buzzwords
 * and runs bulk timestamp updates through the DAO. RunLazyLoading fills Items either straight from
 * the DAO or from a file cache held by the application data manager. It then builds two lists
 * sorted by length, which the two conversion methods walk. Both conversions depend on those lists,
 * so lazy loading has to run before they are used. ReplaceWords does the actual matching with
 * regular expressions.
 */
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Validators;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class FullTextBuzzWordManager : BaseBusinessObjectManager<IFullTextBuzzWord, FullTextBuzzWord, IFullTextBuzzWordSelectDto, IFullTextBuzzWordDto>, IFullTextBuzzWordManager
    {
        #region Private Fields
        /// <summary>
        /// A search word that starts with this prefix counts as a code, so ReplaceWords adds no
        /// word-boundary guards around it.
        /// </summary>
        private const string CodeStart = "ABCDEF";

        #region "Data Access Object"
        private readonly IFullTextBuzzWordDao _dao;
        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// Keeping the application data manager sends RunLazyLoading down the file-cache path
        /// instead of calling Select directly.
        /// </summary>
        public FullTextBuzzWordManager(IApplicationDataManager applicationDataManager)
            : this(new FullTextBuzzWordDao(null), new FullTextBuzzWordAdaptor())
        {
            _applicationDataManager = applicationDataManager;
        }

        public FullTextBuzzWordManager(IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new FullTextBuzzWordDao(dataProxy), new FullTextBuzzWordAdaptor(), managerOptionMode)
        {
        }

        public FullTextBuzzWordManager(IUserProxy userProxy = null, IDataProxy dataProxy = null, ManagerOptionMode? managerOptionMode = null)
            : this(new FullTextBuzzWordDao(dataProxy), new FullTextBuzzWordAdaptor(), managerOptionMode, userProxy)
        {
        }

        public FullTextBuzzWordManager(IFullTextBuzzWordDao dao, ICommonWorkspaceAdaptor<IFullTextBuzzWord, IFullTextBuzzWordSelectDto, IFullTextBuzzWordDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null)
            : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
            // The same table id enum value also serves as the cache key in UseCache.
            TableId = (int)DramevioTableId.FullTextBuzzWord;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Sorted by buzzword length, longest first, and null until RunLazyLoading has run.
        /// </summary>
        public IList<IFullTextBuzzWord> OrderedBuzzWordList => _orderedBuzzWordList;

        #endregion

        #region Public Methods

        public ICollection<IFullTextBuzzWord> Select(bool pendingUpdateOnly = false)
        {
            return RunToListAdaptor(() => _dao.Select(pendingUpdateOnly));
        }

        public string ConvertBuzzWordToCode(string text)
        {
            // Null or empty text, or an empty Items, returns the input unchanged. The guard is
            // checked before the ordered list is read.
            if (string.IsNullOrEmpty(text) || Items.Count == 0) return text;

            // Longest buzzwords come first, so a phrase such as "data set" is replaced whole
            // before the shorter buzzword "data" could break it apart.
            foreach (var item in _orderedBuzzWordList)
            {
                // Deleted items are skipped here, but ConvertCodeToBuzzword does not skip them, so
                // codes of deleted items are still turned back into words.
                if (item.RecordStatus != RecordStatus.Deleted)
                    text = ReplaceWords(text, item.BuzzWord, item.SearchText);
            }

            return text;
        }

        public string ConvertCodeToBuzzword(string text)
        {
            if (string.IsNullOrEmpty(text) || Items.Count == 0) return text;

            // Longest codes come first, so a code that is a prefix of a longer code cannot replace
            // part of that longer one.
            foreach (var item in _orderedCodeList)
            {
                text = ReplaceWords(text, item.SearchText, item.BuzzWord);
            }

            return text;
        }

        public bool CheckForDuplicates(IFullTextBuzzWord item)
        {
            // A null item or a blank buzzword is never reported as a duplicate.
            if (string.IsNullOrWhiteSpace(item?.BuzzWord))
                return false;

            var buzzWord = item.BuzzWord.Trim();
            // Only the incoming buzzword is trimmed. Matching the same Id is excluded, so an item
            // being edited does not flag itself, and deleted items are ignored.
            var dup = Items.FirstOrDefault(x => string.Equals(x.BuzzWord, buzzWord, StringComparison.CurrentCultureIgnoreCase) && x.Id != item.Id && x.RecordStatus != RecordStatus.Deleted);

            return dup != null;
        }

        public bool BulkUpdate(IList<int> idList, DateTime? searchDataLastUpdateDateTime)
        {
            // A null or empty list returns true without calling the DAO.
            if (idList == null || idList.Count == 0)
                return true;

            // The ids reach the DAO as one comma-separated string.
            return _dao.BulkUpdate(ListHelper.ConvertIntListToCommaString(idList), searchDataLastUpdateDateTime);
        }
        #endregion

        #region Private Methods

        private string ReplaceWords(string text, string searchWord, string replaceWord)
        {
            // The case-insensitive IndexOf check avoids building a regex when the word is absent.
            // A null search word leaves the text unchanged, and text must be non-null.
            if (searchWord != null && text.IndexOf(searchWord, StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                var first = searchWord.First();
                var last = searchWord.Last();
                var isCode = searchWord.StartsWith(CodeStart);
                // Check if valid word characters
                var wordBoundaryPre = !isCode && char.IsLetterOrDigit(first) ? @"(^|(?<=\s|\W))" : "";   // Start of line or white space or other character before
                var wordBoundaryPost = !isCode && char.IsLetterOrDigit(last) ? @"($|(?=\s|\W))" : "";   // End of line or white space or other character after
                // Regex.Escape makes the search word match literally.
                var wordBoundaryPattern = wordBoundaryPre + Regex.Escape(searchWord) + wordBoundaryPost;

                // IgnoreCase replaces every case variant. replaceWord is read as a .NET
                // substitution pattern, so "$" sequences in it have special meaning.
                text = Regex.Replace(text, wordBoundaryPattern, replaceWord, RegexOptions.IgnoreCase);
            }

            return text;
        }
        #endregion

        #region Protected Methods
        protected override IBaseDataValidator<IFullTextBuzzWord> GetDataValidator()
        {
            return new FullTextBuzzWordValidator(this);
        }

        protected override void RunLazyLoading()
        {
            // With no application data manager, items load straight from the DAO; otherwise
            // UseCache decides where they come from.
            if (_applicationDataManager == null)
                Select();
            else
            {
                UseCache();
            }

            // Both orderings are built from the loaded Items, and every item needs a non-null
            // BuzzWord and SearchText here.
            _orderedBuzzWordList = Items.OrderByDescending(x => x.BuzzWord.Length).ToList();
            _orderedCodeList = Items.OrderByDescending(x => x.SearchText.Length).ToList();
        }

        private void UseCache()
        {
            // If a cache file exists, its items are added. If not, items are loaded from the DAO
            // and written to the cache for later loads.
            if (_applicationDataManager.IsCacheAvailable(DramevioTableId.FullTextBuzzWord))
                AddItems(_applicationDataManager.DeserialiseItemsFromFile<FullTextBuzzWord>(DramevioTableId.FullTextBuzzWord).ToList());
            else
            {
                Select();

                var items = Items.Select(item => ((FullTextBuzzWord)item).Clone(true, false)).ToList();
                _applicationDataManager.SerialiseItemsToFile(items, DramevioTableId.FullTextBuzzWord);
            }
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// When this is null, RunLazyLoading uses the DAO path.
        /// </summary>
        private readonly IApplicationDataManager _applicationDataManager;
        private IList<IFullTextBuzzWord> _orderedBuzzWordList;
        /// <summary>
        /// Sorted by SearchText length, longest first, and read only by ConvertCodeToBuzzword.
        /// </summary>
        private IList<IFullTextBuzzWord> _orderedCodeList;
        #endregion
    }
}
