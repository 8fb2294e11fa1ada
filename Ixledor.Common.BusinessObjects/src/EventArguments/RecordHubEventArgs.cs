/*
 * Event payload with two flags, a popup status and a check-only switch, both false until set.
 */
using System;

namespace Ixledor.Common.BusinessObjects.EventArguments
{
    public class RecordHubEventArgs : EventArgs
    {
        #region Properties
        public bool PopupStatus { get; set; }
        public bool CheckOnly { get; set; }

        #endregion
    }
}
