/*
 * Groups the three language managers and coordinates saving translated texts. Each manager
 * property creates its manager on first access with this object's UserProxy, DataProxy and
 * ManagerOptionMode, and returns that instance afterwards. SaveTranslatedText takes the edited
 * strings of one translation and works inside one ReadCommitted transaction. Strings with a stored
 * row whose translation is blank or equals the source text go through the delete workspace. Every
 * other string with a non-blank, differing translation is committed through the normal workspace.
 * ToLanguageTranslatedText builds the record each step commits, and SaveXmlLanguage passes one
 * translation's texts to LanguageResources.
 */
using System;
using System.Collections.Generic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Language.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Managers;
using Ixledor.Common.Lib.Enums;
using System.Linq;
using System.Transactions;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class LanguageSuperManager : BaseSuperManager, ILanguageSuperManager
    {
        #region variable

        /// <summary>
        /// _languageStringManager
        /// </summary>
        private ILanguageStringManager _languageStringManager;

        /// <summary>
        /// _languageTranslationManager
        /// </summary>
        private ILanguageTranslationManager _languageTranslationManager;

        /// <summary>
        /// _translatedTextManager
        /// </summary>
        private ILanguageTranslatedTextManager _translatedTextManager;

        #endregion

        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        public LanguageSuperManager()
            : base(null, null)
        {

        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="userProxy"></param>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public LanguageSuperManager(IUserProxy userProxy, IDataProxy dataProxy, ManagerOptionMode? managerOptionMode = null)
            : base(userProxy, dataProxy, managerOptionMode)
        {
        }
        #endregion

        #region public properties

        /// <summary>
        /// LanguageStringManager
        /// </summary>
        public ILanguageStringManager LanguageStringManager
        {
            // The ?? assignment makes the first read create the manager and later reads reuse the
            // stored field; the other two properties follow the same pattern.
            get { return _languageStringManager ?? (_languageStringManager = new LanguageStringManager(UserProxy, DataProxy, ManagerOptionMode)); }
        }

        /// <summary>
        /// LanguageTranslationManager
        /// </summary>
        public ILanguageTranslationManager LanguageTranslationManager
        {
            get { return _languageTranslationManager ?? (_languageTranslationManager = new LanguageTranslationManager(UserProxy, DataProxy, ManagerOptionMode)); }
        }

        /// <summary>
        /// LanguageTranslatedTextManager
        /// </summary>
        public ILanguageTranslatedTextManager LanguageTranslatedTextManager
        {
            get { return _translatedTextManager ?? (_translatedTextManager = new LanguageTranslatedTextManager(UserProxy, DataProxy, ManagerOptionMode)); }
        }

        #endregion

        #region private method

        /// <summary>
        /// ToLanguageTranslatedText
        /// </summary>
        /// <param name="languageTranslationId"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private ILanguageTranslatedText ToLanguageTranslatedText(int languageTranslationId, ILanguageString item)
        {
            // Id takes LanguageTranslatedTextId, or 0 when the string has none. LanguageStringId
            // links back to the source string. Text is TranslatedText as given, without trimming.
            return new LanguageTranslatedText
            {
                Id = item.LanguageTranslatedTextId ?? 0,
                LanguageTranslationId = languageTranslationId,
                LanguageStringId = item.Id,
                Text = item.TranslatedText
            };
        }

        #endregion
        
        /// <summary>
        /// SaveTranslatedText
        /// </summary>
        /// <param name="languageTranslationId"></param>
        /// <param name="languageStringItems"></param>
        /// <returns></returns>
        public bool SaveTranslatedText(int languageTranslationId, IList<ILanguageString> languageStringItems)
        {
            // Both loops run inside one ExecuteIntoTransaction call with the "SaveTranslatedText"
            // label, and the first failed commit makes the lambda return false at once.
            return this.ExecuteIntoTransaction(() =>
            {
                #region #1, delete
                // Only strings with a stored translated-text id are considered. Example: Text
                // "Save", TranslatedText " Save ", id 5: trimmed equals Text, so this row goes to
                // delete. The same string with no id is skipped by both loops. The comparison is
                // ordinal and case-sensitive, so "save" against "Save" is not a match.
                foreach (var item in languageStringItems.Where(i => i.LanguageTranslatedTextId.HasValue && (string.IsNullOrWhiteSpace(i.TranslatedText) || i.TranslatedText.Trim() == i.Text)))
                {
                    LanguageTranslatedText lts = (LanguageTranslatedText)ToLanguageTranslatedText(languageTranslationId, item);
                    // Commit(true) reports success as a bool; a false here ends the save before
                    // the update loop starts.
                    bool bDel = LanguageTranslatedTextManager.CreateWorkSpaceForDelete(lts).Commit(true);
                    if (!bDel)
                    {
                        return false;
                    }
                }
                #endregion

                #region #2, update or insert
                // The text test is the exact opposite of the delete filter, with no id check, so
                // strings with and without a stored id both land here. Example: Text "Save",
                // TranslatedText "Speichern", no id, gives Id 0; with id 5 it gives Id 5.
                foreach (var item in languageStringItems.Where(i => !string.IsNullOrWhiteSpace(i.TranslatedText) && i.TranslatedText.Trim() != i.Text))
                {
                    LanguageTranslatedText lts = (LanguageTranslatedText)ToLanguageTranslatedText(languageTranslationId, item);
                    // The same CreateWorkSpace call serves both cases; only the Id set by
                    // ToLanguageTranslatedText differs between them.
                    bool bAdd = LanguageTranslatedTextManager.CreateWorkSpace(lts).Commit(true);
                    if (!bAdd)
                    {
                        return false;
                    }
                }
                #endregion

                // Reached only when every commit above succeeded; an empty list, or one where no
                // item matches either filter, also returns true.
                return true;
            }, TransactionScopeOption.Required, System.Transactions.IsolationLevel.ReadCommitted, "SaveTranslatedText");
        }

        /// <summary>
        /// SaveXmlLanguage
        /// </summary>
        /// <param name="languageTranslationId"></param>
        /// <param name="databaseName"></param>
        /// <param name="serverName"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool SaveXmlLanguage(int languageTranslationId, string databaseName, string serverName, string filePath)
        {
            // The texts come from LanguageTranslatedTextManager.Select, so they carry the join
            // fields TranslatedTextAdaptor reads. databaseName, serverName and filePath are
            // forwarded unchanged.
            return LanguageResources.SaveXmlLanguage(LanguageTranslatedTextManager.Select(languageTranslationId), databaseName, serverName, filePath);
        }
    }
}
