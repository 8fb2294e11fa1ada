/*
 * Starts one-off storyboards that animate a single double property of a dependency object from one
 * value to another, and lets the caller pass an EventHandler that is attached to the storyboard's
 * Completed event.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.Animation
{
    public static class DoubleAnimationHelper
    {
        /// <summary>
        /// propertyPath is handed straight to the PropertyPath constructor, so it can be a
        /// DependencyProperty or a path string.
        /// </summary>
        public static void SinglePropertyAnimation(double from, double to, double seconds, DependencyObject control, object propertyPath, EventHandler isCompleted = null)
        {
            Storyboard storyBoard = new Storyboard();

            var growX = new DoubleAnimation(from, to, new Duration(TimeSpan.FromSeconds(seconds)));
            Storyboard.SetTarget(growX, control);
            Storyboard.SetTargetProperty(growX, new PropertyPath(propertyPath));
            storyBoard.Children.Add(growX);

            if (isCompleted != null)
            {
                storyBoard.Completed += isCompleted;
            }

            storyBoard.Begin();
        }

        public static void CommonPropertyAnimation(double from, double to, DependencyObject control, AnimationSize direction, EasingFunctionType easingFunc, double? seconds = null, EventHandler isCompleted = null)
        {
            Storyboard storyBoard = new Storyboard();

            // Any AnimationSize other than Width animates Height.
            string propertyPath = direction == AnimationSize.Width ? "Width" : "Height";

            // When seconds is null, the duration falls back to 0.25 s.
            DoubleAnimation CommonAnimation = new DoubleAnimation(from, to, new Duration(TimeSpan.FromSeconds(seconds ?? 0.25)));

            // Easing types other than Cubic and Elastic leave the interpolation linear.
            switch (easingFunc)
            {
                case EasingFunctionType.Cubic:
                    CommonAnimation.EasingFunction = new CubicEase() { EasingMode = EasingMode.EaseInOut };
                    break;
                case EasingFunctionType.Elastic:
                    CommonAnimation.EasingFunction = new ElasticEase();
                    break;
            }

            Storyboard.SetTarget(CommonAnimation, control);
            Storyboard.SetTargetProperty(CommonAnimation, new PropertyPath(propertyPath));
            storyBoard.Children.Add(CommonAnimation);

            if (isCompleted != null)
            {
                storyBoard.Completed += isCompleted;
            }

            storyBoard.Begin();
        }

    }
}
