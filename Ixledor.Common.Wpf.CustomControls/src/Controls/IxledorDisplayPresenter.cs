using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    /// <summary>
    /// Content is bound to the property of the current DataContext named by PropertySource.
    /// </summary>
    public class IxledorDisplayPresenter : ContentPresenter
    {
        public static readonly DependencyProperty PropertySourceProperty = DependencyProperty.Register("PropertySource", typeof(string), typeof(IxledorDisplayPresenter), new PropertyMetadata(null, OnPropertySourceChanged));

        public string PropertySource
        {
            get { return (string)GetValue(PropertySourceProperty); }
            set { SetValue(PropertySourceProperty, value); }
        }

        private static void OnPropertySourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var presenter = (IxledorDisplayPresenter)d;
            // With no name the existing binding is left as it is.
            if (string.IsNullOrWhiteSpace(presenter.PropertySource))
                return;
            // Bound through the parent's current DataContext: a ContentPresenter sets its own
            // DataContext to its Content, so a plain path would be read from the shown value.
            var binding = new Binding("DataContext." + presenter.PropertySource)
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(FrameworkElement), 1),
            };
            presenter.SetBinding(ContentProperty, binding);
        }
    }
}
