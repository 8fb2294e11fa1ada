/*
 * A binding decorator whose Converter is always its own EnumToBooleanConverter, with the binding's
 * EnumValue copied into that converter.
 */
using System;
using Ixledor.Common.Wpf.CustomControls.Converters;
using Ixledor.Common.Wpf.CustomControls.Helpers.Focus;

namespace Ixledor.Common.Wpf.CustomControls.Bindings
{
    public class EnumToBoolBinding : BindingDecoratorBase
    {
        public object EnumValue
        {
            get { return _enumValue; }
            // Forwards each new value to the converter, so a value assigned after construction,
            // for example from markup, still reaches the conversion.
            set
            {
                _enumValue = value;
                if (_enumToBoolConverter != null)
                    _enumToBoolConverter.EnumValue = value;
            }
        }
        private object _enumValue;

        private readonly EnumToBooleanConverter _enumToBoolConverter;

        public EnumToBoolBinding()
        {
            _enumToBoolConverter = new EnumToBooleanConverter();
            if (EnumValue != null)
                _enumToBoolConverter.EnumValue = EnumValue;
            // Installs the converter on the decorated binding once; later EnumValue changes reach
            // it only through the setter above.
            this.Converter = _enumToBoolConverter;
        }

        public override object ProvideValue(IServiceProvider provider)
        {
            // Returns the value resolved by the decorated binding.
            return base.ProvideValue(provider);
        }
    }
}
