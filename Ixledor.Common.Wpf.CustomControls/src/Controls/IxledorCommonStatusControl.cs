/*
 * Shows a nullable-bool status as one of four visuals: a heart image when IsFavorite is true,
 * otherwise a true, false or transparent placeholder visual chosen from Value. The visuals are
 * built once in the constructor and kept in fields, and SetVisual swaps the chosen one into
 * Content on Loaded and on every Value or IsFavorite change. Property-changed callbacks send
 * binding- or style-driven changes through the same setters and helpers as direct assignment.
 * IconSize is pushed into the true and false controls at once, while the two brush properties take
 * effect only at the next SetVisual.
 */
namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Shapes;
    using Ixledor.Common.Wpf.CustomControls.Controls.SpecialControls;
    using Ixledor.Common.Wpf.CustomControls.Enums;

    /// <summary>
    /// Content is always one of the four cached elements held in the fields below, or null if
    /// TrueVisual was set to null, never a new element per update.
    /// </summary>
    public class IxledorCommonStatusControl : ContentControl
    {
        /// <summary>
        /// One instance per state, reused across updates; CreateVisuals fills all four, and only
        /// _trueVisual is replaced later, by TrueVisual.
        /// </summary>
        private FrameworkElement _falseVisual;
        private FrameworkElement _trueVisual;
        private FrameworkElement _nullVisual;
        private Image _favoriteVisual;

        /// <summary>
        /// CreateVisuals runs before any property is set, so the true, false and favorite visuals
        /// start at the IconSize default of Size16Px; later sizes arrive through ApplyIconSize.
        /// </summary>
        public IxledorCommonStatusControl()
        {
            // Content stays empty until Loaded or until Value or IsFavorite changes, because
            // nothing here calls SetVisual.
            CreateVisuals();
            HorizontalAlignment = HorizontalAlignment.Center;
            VerticalAlignment = VerticalAlignment.Center;
            Loaded += OnLoaded;
        }

        /// <summary>
        /// Each null check makes a second call keep existing visuals, including a TrueVisual set
        /// from outside.
        /// </summary>
        private void CreateVisuals()
        {
            if (_falseVisual is null)
            {
                _falseVisual = new FalseVisualControl
                {
                    IconSize = IconSize,
                };
            }

            if (_trueVisual is null)
            {
                _trueVisual = new TrueVisualControl
                {
                    IconSize = IconSize,
                };
            }

            if (_nullVisual is null)
            {
                // All three stops are transparent, so the null state shows nothing visible yet
                // still takes up a 12 by 12 slot.
                _nullVisual = GetBasicEllipse(Colors.Transparent, Colors.Transparent, Colors.Transparent);
            }

            if (_favoriteVisual is null)
            {
                _favoriteVisual = new IxledorImage
                {
                    IconSize = IconSize,
                    Source = new BitmapImage(new Uri("pack://application:,,,/Ixledor.Common.Wpf.CustomControls;component/Images/Icons/HeartFavourite.png")),
                };
            }
        }

        /// <summary>
        /// Draws a 12 by 12 circle with a radial gradient whose origin at (0.4, 0.4) shifts the
        /// first colour up and left of centre; the second colour sits at 30% of the radius and the
        /// third fills out to the edge.
        /// </summary>
        private FrameworkElement GetBasicEllipse(Color firstColour, Color secondColour, Color thirdColour)
        {
            return new Ellipse()
            {
                Width = 12,
                Height = 12,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Fill = new RadialGradientBrush()
                {
                    GradientOrigin = new Point(0.4, 0.4), Center = new Point(0.5, 0.5), RadiusX = 0.5, RadiusY = 0.5,
                    GradientStops =
                    {
                        new GradientStop() { Offset = 0.0, Color = firstColour },
                        new GradientStop() { Offset = 0.3, Color = secondColour },
                        new GradientStop() { Offset = 1.0, Color = thirdColour },
                    },
                },
            };
        }

        #region Dependency Properties

        public static readonly DependencyProperty IconSizeProperty =
            DependencyProperty.Register(
                "IconSize",
                typeof(IxledorIconSize),
                typeof(IxledorCommonStatusControl),
                new FrameworkPropertyMetadata(
                    IxledorIconSize.Size16Px,
                    OnIconSizeChanged));

        /// <summary>
        /// Binding or styles bypass this setter, so OnIconSizeChanged applies the size as well; a
        /// direct assignment runs ApplyIconSize from both places.
        /// </summary>
        public IxledorIconSize IconSize
        {
            get => (IxledorIconSize)GetValue(IconSizeProperty);
            set
            {
                SetValue(IconSizeProperty, value);
                ApplyIconSize(value);
            }
        }

        public static readonly DependencyProperty FalseValueAssignmentProperty =
            DependencyProperty.Register(
                "FalseValueAssignment",
                typeof(CommonStatusControlAssignmentType),
                typeof(IxledorCommonStatusControl),
                new FrameworkPropertyMetadata(CommonStatusControlAssignmentType.FalseValue));

        /// <summary>
        /// Picks which visual the false state shows; for example FalseValue = TrueValue shows the
        /// true visual when Value is false.
        /// </summary>
        public CommonStatusControlAssignmentType FalseValueAssignment
        {
            get => (CommonStatusControlAssignmentType)GetValue(FalseValueAssignmentProperty);
            set => SetValue(FalseValueAssignmentProperty, value);
        }

        public static readonly DependencyProperty NullValueAssignmentProperty =
            DependencyProperty.Register(
                "NullValueAssignment",
                typeof(CommonStatusControlAssignmentType),
                typeof(IxledorCommonStatusControl),
                new FrameworkPropertyMetadata(CommonStatusControlAssignmentType.NullValue));

        public CommonStatusControlAssignmentType NullValueAssignment
        {
            get => (CommonStatusControlAssignmentType)GetValue(NullValueAssignmentProperty);
            set => SetValue(NullValueAssignmentProperty, value);
        }

        public static readonly DependencyProperty TrueValueAssignmentProperty =
            DependencyProperty.Register(
                "TrueValueAssignment",
                typeof(CommonStatusControlAssignmentType),
                typeof(IxledorCommonStatusControl),
                new FrameworkPropertyMetadata(CommonStatusControlAssignmentType.TrueValue));

        public CommonStatusControlAssignmentType TrueValueAssignment
        {
            get => (CommonStatusControlAssignmentType)GetValue(TrueValueAssignmentProperty);
            set => SetValue(TrueValueAssignmentProperty, value);
        }

        public static readonly DependencyProperty TrueVisualProperty =
            DependencyProperty.Register(
                "TrueVisual",
                typeof(FrameworkElement),
                typeof(IxledorCommonStatusControl),
                new PropertyMetadata(null, OnTrueVisualChanged));

        /// <summary>
        /// Changing this does not refresh Content; the new element appears at the next SetVisual,
        /// and only a TrueVisualControl receives IconSize and TrueVisualBrush.
        /// </summary>
        public FrameworkElement TrueVisual
        {
            get => (FrameworkElement)GetValue(TrueVisualProperty);
            set
            {
                SetValue(TrueVisualProperty, value);
                _trueVisual = value;
            }
        }

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(
                "Value",
                typeof(bool?),
                typeof(IxledorCommonStatusControl),
                new FrameworkPropertyMetadata(null, OnValueChanged));

        /// <summary>
        /// SetCurrentValue keeps any binding on Value. Its callback calls this setter again with
        /// the same value, which raises no further change, so SetVisual runs on both the direct and
        /// the binding path.
        /// </summary>
        public bool? Value
        {
            get => (bool?)GetValue(ValueProperty);
            set
            {
                SetCurrentValue(ValueProperty, value);
                SetVisual();
            }
        }

        public static readonly DependencyProperty IsFavoriteProperty =
            DependencyProperty.Register(
                "IsFavorite",
                typeof(bool?),
                typeof(IxledorCommonStatusControl),
                new FrameworkPropertyMetadata(null, OnIsFavoriteChanged));

        /// <summary>
        /// Works like Value; only true shows the heart, while false and null fall through to Value
        /// in SetVisual.
        /// </summary>
        public bool? IsFavorite
        {
            get => (bool?)GetValue(IsFavoriteProperty);
            set
            {
                SetCurrentValue(IsFavoriteProperty, value);
                SetVisual();
            }
        }

        public static readonly DependencyProperty FalseVisualBrushProperty =
            DependencyProperty.Register(
                "FalseVisualBrush",
                typeof(Brush),
                typeof(IxledorCommonStatusControl),
                new FrameworkPropertyMetadata());

        /// <summary>
        /// Has no change callback, so a new brush shows only when SetVisual next runs.
        /// </summary>
        public Brush FalseVisualBrush
        {
            get => (Brush)GetValue(FalseVisualBrushProperty);
            set => SetValue(FalseVisualBrushProperty, value);
        }

        public static readonly DependencyProperty TrueVisualBrushProperty =
            DependencyProperty.Register(
                "TrueVisualBrush",
                typeof(Brush),
                typeof(IxledorCommonStatusControl),
                new FrameworkPropertyMetadata());

        public Brush TrueVisualBrush
        {
            get => (Brush)GetValue(TrueVisualBrushProperty);
            set => SetValue(TrueVisualBrushProperty, value);
        }
        #endregion

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            SetVisual();
        }

        /// <summary>
        /// IsFavorite = true wins over Value. Otherwise true, false and null each map through their
        /// assignment property, so Value = null with NullValueAssignment = FalseValue shows the
        /// false visual.
        /// </summary>
        private void SetVisual()
        {
            // Brushes are applied first so the chosen element is already coloured when it becomes
            // Content.
            ApplyVisualColours();
            if (IsFavorite == true)
            {
                Content = _favoriteVisual;
            }
            else if (Value == true)
            {
                Content = GetVisualForType(TrueValueAssignment);
            }
            else if (Value == false)
            {
                Content = GetVisualForType(FalseValueAssignment);
            }
            else
            {
                Content = GetVisualForType(NullValueAssignment);
            }
        }

        private void ApplyVisualColours()
        {
            // The hard cast requires _falseVisual to be this control type; a _trueVisual of another
            // type is skipped.
            if (FalseVisualBrush != null && ((FalseVisualControl)_falseVisual).BackgroundBrush != FalseVisualBrush)
            {
                ((FalseVisualControl)_falseVisual).BackgroundBrush = FalseVisualBrush;
            }

            // The pattern match skips a null or custom TrueVisual, and the inequality check avoids
            // reassigning a brush that is already set.
            if (TrueVisualBrush != null && _trueVisual is TrueVisualControl trueControl && trueControl.BackgroundBrush != TrueVisualBrush)
            {
                trueControl.BackgroundBrush = TrueVisualBrush;
            }
        }

        /// <summary>
        /// Any member other than TrueValue or FalseValue, NullValue included, yields the
        /// transparent placeholder.
        /// </summary>
        private object GetVisualForType(CommonStatusControlAssignmentType value)
        {
            switch (value)
            {
                case CommonStatusControlAssignmentType.TrueValue:
                    return _trueVisual;

                case CommonStatusControlAssignmentType.FalseValue:
                    return _falseVisual;

                default:
                    return _nullVisual;
            }
        }

        /// <summary>
        /// Routes binding-driven changes into the Value setter so SetVisual runs.
        /// </summary>
        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as IxledorCommonStatusControl).Value = (bool?) e.NewValue;
        }

        /// <summary>
        /// Same routing as OnValueChanged, for IsFavorite.
        /// </summary>
        private static void OnIsFavoriteChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as IxledorCommonStatusControl).IsFavorite = (bool?)e.NewValue;
        }

        private static void OnTrueVisualChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The field is set directly: the CLR setter's SetValue would replace a binding.
            (d as IxledorCommonStatusControl)._trueVisual = (FrameworkElement)e.NewValue;
        }

        /// <summary>
        /// Gives the true and false visuals the new size, as the CLR setter does, without its
        /// SetValue, which would replace a binding.
        /// </summary>
        private static void OnIconSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as IxledorCommonStatusControl).ApplyIconSize((IxledorIconSize)e.NewValue);
        }

        /// <summary>
        /// The pattern match leaves a null or non-TrueVisualControl true visual unchanged; the
        /// favorite image keeps the size it got in CreateVisuals.
        /// </summary>
        private void ApplyIconSize(IxledorIconSize size)
        {
            if (_trueVisual as TrueVisualControl is { } trueControl)
            {
                trueControl.IconSize = size;
            }

            if (_falseVisual as FalseVisualControl is { } falseControl)
            {
                falseControl.IconSize = size;
            }
        }
    }
}
