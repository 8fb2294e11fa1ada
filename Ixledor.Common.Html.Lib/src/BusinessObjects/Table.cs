/*
 * Renders a table made of an optional header row followed by body rows in insertion order, each
 * row supplying its own markup.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using System.Collections.Generic;
using System.Text;

namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class Table : BaseHtmlBodyItem
    {
        private TableRow _header;
        public Table(string className) : base(className)
        {
            Columns = new List<TableColumn>();
            Rows = new List<TableRow>();
        }

        /// <summary>
        /// Returns the row so cells can be added after it is placed. Rows render only when Html is
        /// read, so cells added later are included.
        /// </summary>
        public TableRow AddRow(TableRow row)
        {
            Rows.Add(row);
            return row;
        }

        public TableRow AddRow(string className)
        {
            var row = new TableRow(className);
            return AddRow(row);
        }

        /// <summary>
        /// Only one header is kept: a second call replaces the first, and a null header renders
        /// nothing in its place.
        /// </summary>
        public TableRow AddHeader(TableRow header)
        {
            _header = header;
            return header;
        }

        public List<TableColumn> Columns { get; private set; }

        public List<TableRow> Rows { get; private set; }

        public override string Html
        {
            get
            {
                var str = new StringBuilder();
                str.AppendLine($"  <table {IdAssignment}{ClassAssignment}>");
                // The header row comes first, whatever order AddHeader and AddRow were called in.
                if (_header != null)
                {
                    str.AppendLine(_header.Html);
                }
                foreach (var row in Rows)
                {
                    str.AppendLine(row.Html);
                }
                str.AppendLine("  </table>");
                return str.ToString();
            }
        }
    }
}
