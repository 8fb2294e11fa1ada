using System;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.Arguments
{
    public class ItemSelectedEventArgs : EventArgs
    {
        public ListItemViewModel Item { get; set; }

        public bool IsMultiSelect { get; set; }
    }
}
