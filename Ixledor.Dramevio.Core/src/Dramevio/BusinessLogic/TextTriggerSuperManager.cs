/*
 * Combines a TextTriggerManager and a TextTriggerActionLogManager, built with the same user proxy,
 * data proxy and option mode, and answers questions about which triggers match a piece of text.
 * HasTriggerMatches runs the text through the trigger manager's ParseText and stores the matches
 * in MatchingTextTriggers. The blocking, warning and text-line properties read that stored set.
 * Call HasTriggerMatches first: until it runs, or while MatchingTextTriggers is null, those
 * properties return false, null or an empty string.
 */
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Common.Lib.Extensions;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// TextTrigger super manager
    /// </summary>
    public class TextTriggerSuperManager : BaseSuperManager, ITextTrigerSuperManager
    {
        /// <summary>
        /// TextTriggerSuperManager Ctor
        /// </summary>
        public TextTriggerSuperManager() : this(userProxy:null, dataProxy:null, managerOptionMode:null)
        {
            // The chained constructor creates both managers.
        }
        /// <summary>
        /// TextTriggerSuperManager Ctor
        /// </summary>
        /// <param name="userProxy"></param>
        /// <param name="dataProxy"></param>
        /// <param name="managerOptionMode"></param>
        public TextTriggerSuperManager(IUserProxy userProxy, IDataProxy dataProxy, ManagerOptionMode? managerOptionMode = null)
            : base(userProxy, dataProxy, managerOptionMode )
        {
            // Three positional arguments typed IUserProxy, IDataProxy and ManagerOptionMode?
            // select the userProxy-first constructor of each manager.
            TextTriggerManager = new TextTriggerManager(userProxy, dataProxy, managerOptionMode);
            TextTriggerActionLogManager = new TextTriggerActionLogManager(userProxy, dataProxy, managerOptionMode);
        }

        public ITextTriggerManager TextTriggerManager { get; }
        public ITextTriggerActionLogManager TextTriggerActionLogManager { get; }
        /// <summary>
        /// True when any stored match has CanEnterText false, which is exactly when
        /// FirstBlockingTrigger is non-null.
        /// </summary>
        public bool HasBlockingTriggers
        {
            get
            {
                if (MatchingTextTriggers == null)
                {
                    return false;
                }
                foreach (var t in MatchingTextTriggers)
                {
                    if (!t.CanEnterText)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool HasWarningTriggers
        {
            get
            {
                if (MatchingTextTriggers == null)
                {
                    return false;
                }
                foreach (var t in MatchingTextTriggers)
                {
                    // Either flag is enough: a trigger with WarnUser false but TextWatchOption set
                    // to Warn still counts as a warning.
                    if (t.WarnUser || t.TextWatchOption == TextTriggerTextWatchOption.Warn)
                    {
                        return true;
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// Reads the trigger manager's own MatchingTriggers, which is separate from the
        /// MatchingTextTriggers set by HasTriggerMatches.
        /// </summary>
        public ICollection<ITextTrigger> MatchingTriggers => TextTriggerManager.MatchingTriggers;
        /// <summary>
        /// The public setter lets callers replace the stored matches directly, and the other
        /// properties read whatever is here.
        /// </summary>
        public ICollection<ITextTrigger> MatchingTextTriggers { get; set; }

        /// <summary>
        /// Searches only the triggers matched by the last HasTriggerMatches call.
        /// </summary>
        public ITextTrigger FirstBlockingTrigger
        {
            get
            {
                if (MatchingTextTriggers == null)
                {
                    return null;
                }
                foreach (var t in MatchingTextTriggers)
                {
                    if (!t.CanEnterText)
                    {
                        return t;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Joins the Text of every stored match, not only warning triggers, and puts a CRLF before
        /// each entry once the accumulated string is non-empty. Two matches with texts a and b give
        /// a, CRLF, b.
        /// </summary>
        public string WarningTextLines
        {
            get
            {
                if (MatchingTextTriggers == null)
                {
                    return "";
                }
                else
                {
                    string warnings = "";
                    foreach (var t in MatchingTextTriggers)
                    {
                        warnings += (warnings.IsNullOrEmpty() ? "" : "\r\n") + t.Text;
                    }
                    return warnings;
                }
            }
        }

        public bool HasTriggerMatches(string text)
        {
            // Overwrites the previous matches on each call. ParseText always returns a new
            // collection, so after this line MatchingTextTriggers is not null.
            MatchingTextTriggers = TextTriggerManager.ParseText(text);
            return MatchingTextTriggers.Count > 0;
        }
    }
}
