using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixledor.Common.Wpf.Charts.BusinessObjects
{
    /// <summary>
    /// The series a chart shows and the scale it draws them on. CalculateMetrics fits the scale to
    /// the values: the grid starts at 0 (LowValue) and rises in NumberOfRows steps of 1, 2 or 5
    /// times a power of ten to HighValue. Negative values are drawn shifted up by NegativeFactor,
    /// so the grid's labels are its values less NegativeFactor. The counts of charts and columns
    /// follow Charts, as the bar chart reads them before it calculates the metrics.
    /// </summary>
    public class ChartData
    {
        private const int TargetNumberOfRows = 5;

        public List<ChartItem> Charts { get; } = new List<ChartItem>();

        public int NumberOfCharts => Charts.Count;

        public int NumberOfColumns => Charts.Select(chart => chart.Values.Count).DefaultIfEmpty().Max();

        public int NumberOfRows { get; private set; }

        public double LowValue => 0;

        public double HighValue { get; private set; }

        public double NegativeFactor { get; private set; }

        public void CalculateMetrics()
        {
            var values = Charts.SelectMany(chart => chart.Values).Select(item => item.Value).ToList();
            var min = Math.Min(0, values.DefaultIfEmpty().Min());
            var max = Math.Max(0, values.DefaultIfEmpty().Max());
            var step = GetStep((max - min) / TargetNumberOfRows);

            NegativeFactor = Math.Ceiling(-min / step) * step;
            NumberOfRows = Math.Max(1, (int) Math.Ceiling((max + NegativeFactor) / step));
            HighValue = NumberOfRows * step;
        }

        /// <summary>
        /// The y position of the value: the chart's bottom (actualHeight less bottomMargin) for
        /// LowValue, workingHeight above it for HighValue.
        /// </summary>
        public double GetValueTop(double value, double workingHeight, double actualHeight, double bottomMargin)
        {
            var fraction = (value + NegativeFactor - LowValue) / (HighValue - LowValue);

            return actualHeight - bottomMargin - fraction * workingHeight;
        }

        /// <summary>
        /// The smallest step of 1, 2 or 5 times a power of ten that is at least the given size.
        /// </summary>
        private static double GetStep(double size)
        {
            if (size <= 0)
                return 1;

            var power = Math.Pow(10, Math.Floor(Math.Log10(size)));

            return new[] { 1, 2, 5, 10 }.Select(factor => factor * power).First(step => step >= size);
        }
    }
}
