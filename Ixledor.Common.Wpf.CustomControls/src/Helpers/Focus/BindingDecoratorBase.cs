using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.Focus
{
    /// <summary>
    /// A markup extension that stands for a binding: it gives the binding it decorates as its
    /// value, so a derived extension can preset parts such as the converter.
    /// </summary>
    public abstract class BindingDecoratorBase : MarkupExtension
    {
        public Binding Binding { get; set; } = new Binding();

        public IValueConverter Converter
        {
            get { return Binding.Converter; }
            set { Binding.Converter = value; }
        }

        public override object ProvideValue(IServiceProvider provider)
        {
            return Binding.ProvideValue(provider);
        }
    }
}
