using System;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.BusinessObjects.EventArguments
{
    /// <summary>
    /// Carries the item that a committed workspace saved and the action it performed.
    /// </summary>
    public class DataActionEventArgs<TInterface> : EventArgs
    {
        #region Properties
        public WorkspaceAction Action { get; set; }

        public TInterface Item { get; set; }
        #endregion
    }
}
