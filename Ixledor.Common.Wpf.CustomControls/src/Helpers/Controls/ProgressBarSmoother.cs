/*
 * Attached double property that animates a ProgressBar's Value from the old to the new number over
 * 500 milliseconds whenever the property changes.
 */
using System;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Animates the update of a progress bar.
    /// </summary>
    public class ProgressBarSmoother
    {
        public static double GetSmoothValue(DependencyObject obj)
        {
            return (double)obj.GetValue(SmoothValueProperty);
        }

        public static void SetSmoothValue(DependencyObject obj, double value)
        {
            obj.SetValue(SmoothValueProperty, value);
        }

        public static readonly DependencyProperty SmoothValueProperty =
            DependencyProperty.RegisterAttached("SmoothValue", typeof(double),
            typeof(ProgressBarSmoother), new PropertyMetadata(0.0, Changing));

        private static void Changing(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Compose adds this animation to any still running on Value instead of replacing it.
            var anim = new DoubleAnimation((double) e.OldValue, (double) e.NewValue, new TimeSpan(0, 0, 0, 0, 500));
            // On elements other than ProgressBar the value is stored but nothing animates.
            if (d is ProgressBar bar) bar.BeginAnimation(RangeBase.ValueProperty, anim, HandoffBehavior.Compose);
        }
    }
}
