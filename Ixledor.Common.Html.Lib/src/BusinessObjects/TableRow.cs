/*
 * Renders a tr element around its cells in list order, with an optional class attribute.
 */
using System.Collections.Generic;
using System.Text;
using Ixledor.Common.Html.Lib.BusinessObjects.Base;

namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class TableRow : BaseHtmlObject
    {
        public TableRow(string className) : base(className)
        {
            Cells = new List<CellData>();
        }

        /// <summary>
        /// Copies the given cells into a new list, so later changes to the source sequence do not
        /// affect the row; a null sequence gives an empty row.
        /// </summary>
        public TableRow(string className, IEnumerable<CellData> cells) : base(className)
        {
            Cells = new List<CellData>();
            if (cells != null)
            {
                foreach (var cell in cells)
                {
                    Cells.Add(cell);
                }
            }
        }

        /// <summary>
        /// Cells is a public list that can be changed directly, and cells added to it appear in the
        /// next Html read.
        /// </summary>
        public List<CellData> Cells { get; private set; }

        public string Html
        {
            get
            {
                var str = new StringBuilder();
                str.AppendLine($"    <tr {ClassAssignment}>");
                foreach (var item in Cells)
                {
                    str.AppendLine(item.Html);
                }
                str.AppendLine("    </tr>");

                return str.ToString();
            }
        }
    }
}
