/*
 * Represents one table cell whose data is written as the td content as given, indented to sit
 * inside TableRow's output.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;

namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class CellData : BaseHtmlObject
    {
        private string _data;
        public CellData(string data, string className) : base(className)
        {
            _data = data;
        }

        public string Html => $"      <td {ClassAssignment}>{_data}</td>";
    }
}
