/*
 * Plain settable data for one grid column: width, display position, visibility, bound property
 * name and header.
 */
namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    public class ColumnProperties
    {
        public double Width { get; set; }
        public int DisplayIndex { get; set; }
        public bool IsVisible { get; set; }
        public string BindingPropertyName { get; set; }
        public string HeaderName { get; set; }
    }
}
