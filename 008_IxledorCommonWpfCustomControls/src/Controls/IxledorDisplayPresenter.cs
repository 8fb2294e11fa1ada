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
            var binding = new Binding(presenter.PropertySource)
            {
                Source = presenter.DataContext,
            };
            presenter.SetBinding(ContentProperty, binding);
        }
    }
}
