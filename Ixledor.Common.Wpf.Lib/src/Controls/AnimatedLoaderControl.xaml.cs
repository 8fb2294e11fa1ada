namespace Ixledor.Common.Wpf.Lib.Controls
{
    /// <summary>
    /// Interaction logic for AnimatedLoaderControl.xaml
    /// </summary>
    public partial class AnimatedLoaderControl
    {
        public AnimatedLoaderControl()
        {
            // Loads the canvas and arc declared in the XAML.
            InitializeComponent();
        }
    }
}
