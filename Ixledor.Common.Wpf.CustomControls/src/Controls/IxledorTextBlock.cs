using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public class IxledorTextBlock : TextBlock
    {
    }
}
