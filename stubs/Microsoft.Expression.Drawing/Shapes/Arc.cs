// Stand-in for Blend's Arc shape (Microsoft.Expression.Drawing is not served): a shape that XAML can
// place under the Expression drawing namespace. It is given no angles, so it draws nothing.
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/drawing", "Microsoft.Expression.Shapes")]

namespace Microsoft.Expression.Shapes
{
    public sealed class Arc : Shape
    {
        protected override Geometry DefiningGeometry => Geometry.Empty;
    }
}
