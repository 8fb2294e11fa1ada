using System;
using Ixledor.Common.Wpf.Lib.ViewModels.TreeView;

namespace Ixledor.Common.Wpf.Lib.Arguments
{
    /// <summary>
    /// A tree node that was selected, expanded, double clicked or removed, and the node selected
    /// before it.
    /// </summary>
    public class TreeNodeEventArgs<TInterface> : EventArgs where TInterface : class
    {
        public TreeNodeViewModel<TInterface> CurrentNode { get; set; }

        public TreeNodeViewModel<TInterface> PreviousNode { get; set; }
    }
}
