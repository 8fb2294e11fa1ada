/*
 * Renders a col element whose width attribute is the given number followed by "px".
 */
namespace Ixledor.Common.Html.Lib.BusinessObjects
{
    public class TableColumn
    {
        private readonly double _width;

        public TableColumn(double width)
        {
            _width = width;
        }

        public string Html => $"<col width=\"{_width}px\">";
    }
}
