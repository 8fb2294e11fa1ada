using System;

namespace Ixledor.Common.Lib.Arguments
{
    /// <summary>
    /// The user's answer to a record deletion prompt.
    /// </summary>
    public class RecordDeletionArgs : EventArgs
    {
        public bool IsDeleteConfirmed { get; set; }
    }
}
