/*
 * Static helpers that build and start WPF animations on elements: scale pop-ins, opacity fades,
 * horizontal slides, a combined offset-and-fade entrance, and builders that add thickness or
 * double timelines to a storyboard the caller supplies. Several methods replace the target's
 * RenderTransform with a new ScaleTransform or TranslateTransform and then animate that transform,
 * so any transform already on the element is discarded. The overloads that take AnimationOptions
 * read WorkingControl, InOutOption, DurationSeconds, AccelerationRatio and AfterAction, and run
 * AfterAction when the animation completes. AddMarginAnimation and AddDoubleAnimation only
 * configure timelines and attach them, so the caller must begin the storyboard.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Ixledor.Common.Wpf.Lib.BusinessObjects;
using Ixledor.Common.Wpf.Lib.Enums;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.Animation
{
    // ReSharper disable once InconsistentNaming
    public static class AnimationHelper
    {

        /// <summary>
        /// Pops the control in by scaling both axes from 0 to 1 over 0.2 s with elastic easing. It
        /// has no completion notification, and the caller cannot stop the storyboard because it is
        /// never returned.
        /// </summary>
        public static void BubbleUp(UIElement control)
        {
            Storyboard storyBoard = new Storyboard();
            ScaleTransform scale = new ScaleTransform(1.0, 1.0);
            // An origin of (0,0) is the top-left corner, so the element grows outward to the right
            // and down rather than from its centre.
            control.RenderTransformOrigin = new Point(0.0, 0.0);
            control.RenderTransform = scale;

            DoubleAnimation growX = new DoubleAnimation();
            growX.Duration = TimeSpan.FromSeconds(0.2);
            growX.From = 0;
            growX.To = 1;
            storyBoard.Children.Add(growX);
            growX.EasingFunction = new ElasticEase() { EasingMode = EasingMode.EaseInOut };

            // This path resolves against the target control's RenderTransform, so it depends on
            // the ScaleTransform assigned just above being in place before Begin.
            Storyboard.SetTargetProperty(growX, new PropertyPath("RenderTransform.ScaleX"));
            Storyboard.SetTarget(growX, control);

            DoubleAnimation growY = new DoubleAnimation();
            growY.Duration = TimeSpan.FromSeconds(0.2);
            growY.From = 0;
            growY.To = 1;
            storyBoard.Children.Add(growY);
            growY.EasingFunction = new ElasticEase() { EasingMode = EasingMode.EaseInOut };

            Storyboard.SetTargetProperty(growY, new PropertyPath("RenderTransform.ScaleY"));
            Storyboard.SetTarget(growY, control);

            // The control is made visible before the storyboard starts, so a collapsed or hidden
            // element shows up at scale 0 and then grows.
            control.Visibility = Visibility.Visible;
            storyBoard.Begin();
        }

        /// <summary>
        /// Opacity runs 0 to 1 for In, and 1 to 0 for any other option, over 0.5 s. The control is
        /// set visible in both cases, so after a fade-out it stays Visible at opacity 0 and can
        /// still take hit-testing.
        /// </summary>
        public static void FadeInOut(System.Windows.UIElement control, FadeInOutOption option)
        {
            DoubleAnimation opacity = new DoubleAnimation
            {
                From = option == FadeInOutOption.In ? 0 : 1,
                To = option == FadeInOutOption.In ? 1 : 0,
                Duration = new Duration(TimeSpan.FromSeconds(0.5))
            };
            Storyboard sb = new Storyboard();
            sb.Children.Add(opacity);
            Storyboard.SetTarget(opacity, control);
            Storyboard.SetTargetProperty(opacity, new PropertyPath(System.Windows.Controls.Control.OpacityProperty));
            control.Visibility = Visibility.Visible;
            sb.Begin();
        }

        /// <summary>
        /// Slides in from the right by the control's width, ending at its layout position. With
        /// targetParent, the width comes from the parent, while the transform still moves the
        /// original control.
        /// </summary>
        public static void SlideInFromRight(FrameworkElement control, double durationSeconds , bool show , bool targetParent )
        {

            TranslateTransform trans = new TranslateTransform();
            control.RenderTransform = trans;

            if (show)
            {
                control.Visibility = Visibility.Visible;
            }

            // If the control has no visual parent, parent is null, and with targetParent set,
            // reading ActualWidth below throws a NullReferenceException.
            UIElement parent = VisualTreeHelper.GetParent(control) as UIElement;

            if (targetParent)
            {
                control = (FrameworkElement)parent;
            }

            // The start offset is the current ActualWidth, so layout must already have run. For
            // example, a width of 300 and 0.5 s moves X from 300 to 0, but an element that has not
            // been measured yet has width 0 and does not move.
            DoubleAnimation slideAnimation = new DoubleAnimation(control.ActualWidth, 0,
                                                        new Duration(TimeSpan.FromSeconds(durationSeconds)));
            slideAnimation.EasingFunction = new PowerEase()
            {
                EasingMode = EasingMode.EaseInOut,
                Power = 2
            };

            // The clock is applied straight to the transform without a storyboard, so nothing here
            // reports completion.
            AnimationClock clock = slideAnimation.CreateClock();
            trans.ApplyAnimationClock(TranslateTransform.XProperty, clock);

        }

        /// <summary>
        /// With InOutOption Out the scale runs 1 to 0, and otherwise 0 to 1. Unlike the UIElement
        /// overload, this one does not change Visibility, so a collapsed control stays invisible.
        /// </summary>
        public static void BubbleUp(AnimationOptions options)
        {
            Storyboard storyBoard = new Storyboard();
            ScaleTransform scale = new ScaleTransform(1.0, 1.0);
            options.WorkingControl.RenderTransformOrigin = new Point(0.0, 0.0);
            options.WorkingControl.RenderTransform = scale;

            DoubleAnimation growX = new DoubleAnimation();
            growX.Duration = TimeSpan.FromSeconds(0.2);
            growX.From = options.InOutOption == AnimationInOutOption.Out ? 1 : 0;
            growX.To = options.InOutOption == AnimationInOutOption.Out ? 0 : 1;
            storyBoard.Children.Add(growX);
            growX.EasingFunction = new ElasticEase() { EasingMode = EasingMode.EaseInOut };

            Storyboard.SetTargetProperty(growX, new PropertyPath("RenderTransform.ScaleX"));
            Storyboard.SetTarget(growX, options.WorkingControl);

            DoubleAnimation growY = new DoubleAnimation();
            growY.Duration = TimeSpan.FromSeconds(0.2);
            growY.From = options.InOutOption == AnimationInOutOption.Out ? 1 : 0;
            growY.To = options.InOutOption == AnimationInOutOption.Out ? 0 : 1;
            storyBoard.Children.Add(growY);
            growY.EasingFunction = new ElasticEase() { EasingMode = EasingMode.EaseInOut };

            Storyboard.SetTargetProperty(growY, new PropertyPath("RenderTransform.ScaleY"));
            Storyboard.SetTarget(growY, options.WorkingControl);

            if (options.AfterAction != null)
            {
                // The handler is attached before Begin so that it is in place when the storyboard
                // finishes.
                storyBoard.Completed += delegate { options.AfterAction();};
            }
            
            storyBoard.Begin();
        }

        public static void FadeInOut(AnimationOptions options)
        {
            DoubleAnimation opacity = new DoubleAnimation
            {
                From = options.InOutOption == AnimationInOutOption.In ? 0 : 1 ,
                To = options.InOutOption == AnimationInOutOption.In ? 1 : 0 ,
                Duration = new Duration(TimeSpan.FromSeconds(0.5))
            };

            // A positive ratio splits the timeline, so 0.3 gives 0.3 acceleration and 0.7
            // deceleration. WPF rejects ratios above 1, and zero or negative values leave the
            // timing linear.
            if (options.AccelerationRatio > 0)
            {
                opacity.AccelerationRatio = options.AccelerationRatio;
                opacity.DecelerationRatio = 1 - options.AccelerationRatio;
            }

            Storyboard sb = new Storyboard();
            sb.Children.Add(opacity);
            Storyboard.SetTarget(opacity, options.WorkingControl);
            Storyboard.SetTargetProperty(opacity, new PropertyPath(System.Windows.Controls.Control.OpacityProperty));

            if (options.AfterAction != null)
            {
                sb.Completed += delegate { options.AfterAction();};
            }

            sb.Begin();
        }

        /// <summary>
        /// For In, X moves from width plus point.X to point.X, so a 200 px wide control with
        /// point.X of 0 slides from 200 to 0. For Out it runs the same distance in reverse, off to
        /// the right.
        /// </summary>
        public static void SlideRight(AnimationOptions options)
        {
            TranslateTransform trans = new TranslateTransform();
            options.WorkingControl.RenderTransform = trans;
            var point = options.WorkingControl.TransformToAncestor(options.WorkingControl).Transform(new Point(0, 0));
            // Visible followed by UpdateLayout forces a layout pass, so ActualWidth is measured
            // before the offsets are computed.
            options.WorkingControl.Visibility = Visibility.Visible;
            options.WorkingControl.UpdateLayout();
            var fromX = options.InOutOption == AnimationInOutOption.In
                ? options.WorkingControl.ActualWidth + point.X
                : point.X;
            var toX = options.InOutOption == AnimationInOutOption.In
                ? point.X
                : options.WorkingControl.ActualWidth + point.X;

            Duration duration = new Duration(TimeSpan.FromSeconds(options.DurationSeconds));

            DoubleAnimation animation = new DoubleAnimation(fromX,toX, duration);

            // The defaults are 0.3 acceleration and 0.7 deceleration, and a positive
            // options.AccelerationRatio replaces both, keeping their sum at 1.
            animation.DecelerationRatio = 0.7;
            animation.AccelerationRatio = 0.3;
            if (options.AccelerationRatio > 0)
            {
                animation.AccelerationRatio = options.AccelerationRatio;
                animation.DecelerationRatio = 1 - options.AccelerationRatio;
            }
            // PowerEase with power 10 in EaseOut moves almost the whole distance early and then
            // creeps into place.
            animation.EasingFunction = new PowerEase()
            {
                EasingMode = EasingMode.EaseOut,
                Power = 10
            };
            AnimationClock clock = animation.CreateClock();

            if (options.AfterAction != null)
            {
                animation.Completed += delegate { options.AfterAction();};    
            }

            trans.ApplyAnimationClock(TranslateTransform.XProperty, clock);
            animation.BeginAnimation(TranslateTransform.XProperty, animation);
        }

        /// <summary>
        /// The direction sets the transform's starting offset of 100 px. The storyboard
        /// animates that offset (X or Y) to 0 and opacity from 0 to 1, both over 0.3 s.
        /// </summary>
        public static void FaseIn(FrameworkElement control, AnimationDirection direction = AnimationDirection.Right)
        {
            // A direction that matches none of the cases leaves both offsets at 0, so the element
            // only fades in.
            int x = 0;
            int y = 0;

            switch (direction)
            {
                case AnimationDirection.Left:
                    x = -100;
                    break;
                case AnimationDirection.Right:
                    x = 100;
                    break;
                case AnimationDirection.Top:
                    y = -100;
                    break;
                case AnimationDirection.Bottom:
                    y = 100;
                    break;
            }

            Storyboard s = new Storyboard();

            // A non-zero y selects the vertical axis. For example, Bottom starts 100 px below and
            // moves up to 0, while Left starts at -100 on X.
            DoubleAnimation animationReverse = new DoubleAnimation(y != 0 ? y : x, 0, TimeSpan.FromSeconds(0.3)) { EasingFunction = new QuarticEase(), AccelerationRatio = 0.8, DecelerationRatio = 0.2 };
            DoubleAnimation animationFadeIn = new DoubleAnimation(0, 1, TimeSpan.FromSeconds(0.3));
            var translateTransform = new TranslateTransform(x, y);
            // The transform is assigned before the storyboard starts, because the RenderTransform
            // property paths below resolve against it.
            control.RenderTransform = translateTransform;
            Storyboard.SetTarget(animationReverse, control);
            Storyboard.SetTargetProperty(animationReverse, new PropertyPath(y != 0 ? "(FrameworkElement.RenderTransform).(TranslateTransform.Y)" : "(FrameworkElement.RenderTransform).(TranslateTransform.X)"));
            Storyboard.SetTarget(animationFadeIn, control);
            Storyboard.SetTargetProperty(animationFadeIn, new PropertyPath(UIElement.OpacityProperty));

            s.Children.Add(animationReverse);
            s.Children.Add(animationFadeIn);
            s.Begin(control);
        }

        /// <summary>
        /// Builds a From/To ThicknessAnimation but does not start it. With FillBehavior Stop, the
        /// property falls back to its base value once the duration ends, so the caller must set the
        /// final value itself if it should persist.
        /// </summary>
        public static void AddMarginAnimation(Thickness from, Thickness to, double durationMilliseconds, PropertyPath propertyPath, DependencyObject dependencyObject, int? frameRate = null, Storyboard storyBoard = null)
        {
            var animation = new ThicknessAnimation
            {
                Duration = new Duration(TimeSpan.FromMilliseconds(durationMilliseconds)),
                From = from,
                To = to,
                FillBehavior = FillBehavior.Stop
            };

            SetTimelineProperties(animation, propertyPath, dependencyObject, frameRate, storyBoard);
        }

        /// <summary>
        /// A null frameRate keeps the WPF default rate. A null storyBoard leaves the timeline
        /// targeted but attached to nothing, so it never runs unless the caller adds it somewhere.
        /// </summary>
        static void SetTimelineProperties(Timeline timeline, PropertyPath propertyPath, DependencyObject dependencyObject, int? frameRate = null, Storyboard storyBoard = null)
        {
            if (frameRate != null)
            {
                Timeline.SetDesiredFrameRate(timeline, frameRate);
            }

            Storyboard.SetTargetProperty(timeline, propertyPath);
            Storyboard.SetTarget(timeline, dependencyObject);
            storyBoard?.Children.Add(timeline);
        }

        /// <summary>
        /// Same as AddMarginAnimation for a double property: it is not started, and the value
        /// reverts after the duration because FillBehavior is Stop.
        /// </summary>
        public static void AddDoubleAnimation(double from, double to, double durationMilliseconds, PropertyPath propertyPath, DependencyObject dependencyObject, int? frameRate = null, Storyboard storyBoard = null)
        {
            var animation = new DoubleAnimation
            {
                Duration = new Duration(TimeSpan.FromMilliseconds(durationMilliseconds)),
                From = from,
                To = to,
                FillBehavior = FillBehavior.Stop
            };

            SetTimelineProperties(animation, propertyPath, dependencyObject, frameRate, storyBoard);
        }
    }
}
