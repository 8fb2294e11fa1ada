/*
 * Logs one action taken on a text trigger: which trigger fired, the table and record involved, the
 * user, the action area and type, and an optional notify time.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class TextTriggerActionLog : CommonBusinessObject, ITextTriggerActionLog
    {
        #region Properties

        public int TextTriggerId { get; set; }

        public DramevioTableId TableId { get; set; }

        public int RecordId { get; set; }

        public int UserId { get; set; }

        public TextTriggerActionArea ActionArea { get; set; }

        public TextTriggerActionType ActionType { get; set; }

        public DateTime? NotifyDateTime { get; set; }

        public string UserFirstName { get; set; }

        public string UserLastName { get; set; }

        /// <summary>
        /// Joins the user's first and last names through PersonNameHelper.FullName.
        /// </summary>
        public string UserName => PersonNameHelper.FullName(UserFirstName, UserLastName);

        #endregion
    }
}
