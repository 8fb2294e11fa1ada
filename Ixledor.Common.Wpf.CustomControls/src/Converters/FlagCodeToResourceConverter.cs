/*
 * Turns a two-letter country code into a flag resource found through the application resource
 * locator resolved from the IoC container.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using Ixledor.Common.Interfaces.Resources;
using Ixledor.Common.Lib.Infrastructure;

namespace Ixledor.Common.Wpf.CustomControls.Converters {
    public class FlagCodeToResourceConverter : MarkupExtension, IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // A non-string value makes this cast throw; null, empty or any length other than two
            // gives null.
            var str = (string)value;
            if (string.IsNullOrEmpty(str) || str.Length != 2) {
                return null;
            }
            IApplicationResourceLocator service = IoC.Resolve<IApplicationResourceLocator>();
            // For example, "gB" becomes "IxledorIcon.Flags.GbSvg", so the case of the input does
            // not matter.
            string resourceName = string.Format("IxledorIcon.Flags.{0}{1}Svg", char.ToUpper(str[0]), char.ToLower(str[1]));
            // The locator is resolved before this check, and a null locator yields null instead of
            // a lookup.
            if (service == null)
                return null;
            return service.FindResource<object>(resourceName);
        }

        /// <summary>
        /// Yields null for every input, so two-way bindings get no code back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return null;
        }

        public override object ProvideValue(
          IServiceProvider serviceProvider) {
            return this;
        }
    }
}
