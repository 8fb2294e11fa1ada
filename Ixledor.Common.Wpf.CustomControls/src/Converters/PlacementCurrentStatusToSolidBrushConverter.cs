/*
 * Picks an application brush resource for each status handled in the switch, keyed as
 * IxledorBrush.Placement.Status plus the status name, and a DefaultColour brush for everything
 * else.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Common.Wpf.CustomControls.Converters {
    /// <summary>
    /// This converter will convert a placement's calculated status to the relevant brush resource defined in the application. Falls back to DefaultColour for other values.
    /// </summary>
    [ValueConversion(typeof(PlacementCalculatedStatus), typeof(SolidColorBrush))]
    public class PlacementCurrentStatusToSolidBrushConverter : MarkupExtension, IValueConverter {

        public Color DefaultColour { get; set; } = Colors.Transparent;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // A new default brush is built on every call, even when a resource brush is returned
            // instead.
            var defaultBrush = new SolidColorBrush(DefaultColour);

            // Null and any value that is not a PlacementCalculatedStatus get the default brush.
            if (!(value is PlacementCalculatedStatus)) return defaultBrush;

            switch ((PlacementCalculatedStatus)value) {
                case PlacementCalculatedStatus.DidNotStart:
                    return GetBrushFromResource("IxledorBrush.Placement.Status.DidNotStart");
                case PlacementCalculatedStatus.Upcoming:
                    return GetBrushFromResource("IxledorBrush.Placement.Status.Upcoming");
                case PlacementCalculatedStatus.Working:
                    return GetBrushFromResource("IxledorBrush.Placement.Status.Working");
                case PlacementCalculatedStatus.Ended:
                    return GetBrushFromResource("IxledorBrush.Placement.Status.Ended");
                case PlacementCalculatedStatus.Closed:
                    return GetBrushFromResource("IxledorBrush.Placement.Status.Closed");

            }

            // Reached by status values not listed in the switch above.
            return defaultBrush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {

            throw new NotImplementedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }

        /// <summary>
        /// TryFindResource returns null for a missing key, so an absent resource gives a null brush
        /// rather than the default one; a resource of another type makes the cast throw.
        /// </summary>
        private SolidColorBrush GetBrushFromResource(string resourceName) {
            return (SolidColorBrush)Application.Current.TryFindResource(resourceName);
        }
    }
}
