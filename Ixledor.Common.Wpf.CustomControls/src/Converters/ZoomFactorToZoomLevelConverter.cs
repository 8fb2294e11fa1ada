using System;
using System.Globalization;
using System.Windows.Data;

namespace Ixledor.Common.Wpf.CustomControls.Converters
{
    /// <summary>
    /// A zoom factor (1.0 is 100%) as Chromium's zoom level, where each level is 20% larger than
    /// the one below: factor 1.2 is level 1, factor 1.0 is level 0.
    /// </summary>
    public class ZoomFactorToZoomLevelConverter : IValueConverter
    {
        private const double LevelStep = 1.2;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var factor = System.Convert.ToDouble(value, culture);

            return factor > 0 ? Math.Log(factor, LevelStep) : 0.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Math.Pow(LevelStep, System.Convert.ToDouble(value, culture));
        }
    }
}
