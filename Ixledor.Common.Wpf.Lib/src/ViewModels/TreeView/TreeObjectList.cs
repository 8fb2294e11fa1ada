/*
 * Pairs an optional parent id with a list of objects, which starts out empty rather than null.
 */
using System.Collections.Generic;

namespace Ixledor.Common.Wpf.Lib.ViewModels.TreeView
{
    class TreeObjectList
    {
        public TreeObjectList()
        {
            Objects = new List<object>();
        }

        public int? ParentId { get; set; }
        public List<object> Objects { get; set; }
    }
}
