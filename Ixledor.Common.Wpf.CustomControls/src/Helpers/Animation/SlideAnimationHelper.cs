/*
 * Moves elements into place by giving them a new TranslateTransform and animating it from their
 * own width or height back to 0, and starts property fades. The slide clocks are applied directly
 * to the transform rather than through a storyboard, so neither slide method offers a completion
 * callback. Both slide methods read ActualWidth or ActualHeight, which need a prior layout pass.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.Animation
{
    public static class SlideAnimationHelper
    {
        /// <summary>
        /// Slides in from the right by the control's own width, ending at its layout position.
        /// This replaces the control's RenderTransform.
        /// </summary>
        public static void SlideInFromRight(FrameworkElement control, double durationSeconds, bool show)
        {
            TranslateTransform trans = new TranslateTransform();
            control.RenderTransform = trans;

            if (show)
            {
                control.Visibility = Visibility.Visible;
            }

            // For example, a 250 px wide control starts 250 px to the right of its layout position
            // and ends at 0. An element that has not been laid out yet has width 0 and does not
            // move.
            DoubleAnimation slideAnimation = new DoubleAnimation(control.ActualWidth, 0,
                                                         new Duration(
                                                             TimeSpan.FromSeconds(durationSeconds)));

            slideAnimation.EasingFunction = new BounceEase() { Bounces = 1 };
            slideAnimation.EasingFunction = new PowerEase()
            {
                EasingMode = EasingMode.EaseInOut,
                Power = 2
            };

            AnimationClock clock = slideAnimation.CreateClock();
            trans.ApplyAnimationClock(TranslateTransform.XProperty, clock);
        }

        /// <summary>
        /// Slides up from below by the control's ActualHeight with linear timing, and leaves
        /// Visibility unchanged.
        /// </summary>
        public static void SlideInFromBottom(FrameworkElement control, double durationSeconds)
        {
            TranslateTransform trans = new TranslateTransform();
            control.RenderTransform = trans;

            DoubleAnimation slideAnimation = new DoubleAnimation(control.ActualHeight, 0,
                                                         new Duration(
                                                             TimeSpan.FromSeconds(durationSeconds)));
            AnimationClock clock = slideAnimation.CreateClock();
            trans.ApplyAnimationClock(TranslateTransform.YProperty, clock);
        }

        /// <summary>
        /// This animates whichever property is passed, not necessarily Opacity. BeginAnimation
        /// replaces any animation already running on that property, and the fade runs for 0.8 s.
        /// </summary>
        public static void StartOpacityFadeIn(FrameworkElement control, double durationSeconds, DependencyProperty property, double fromOpacity = 0, double toOpacity = 1)
        {
            DoubleAnimation animation = new DoubleAnimation();
            animation.From = fromOpacity;
            animation.To = toOpacity;
            animation.Duration = new Duration(TimeSpan.FromSeconds(0.8));
            control.BeginAnimation(property, animation);
        }
    }
}
