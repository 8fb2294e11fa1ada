/*
 * Keeps body items in insertion order; Add appends one and returns that same item so the caller
 * can keep using it.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;

using System.Collections.Generic;

namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class Body
    {
        public Body()
        {
            this.Items = new List<BaseHtmlBodyItem>();
        }

        public List<BaseHtmlBodyItem> Items { get; private set; }

        /// <summary>
        /// Null and duplicate items are appended as given, with no check.
        /// </summary>
        public BaseHtmlBodyItem Add(BaseHtmlBodyItem item)
        {
            this.Items.Add(item);
            return item;
        }
    }
}
