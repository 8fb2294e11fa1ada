/*
 * A switch-style toggle with an animated slider and keyboard and mouse input. IsChecked drives
 * everything through SetCheckedState, which colours the track and animates the slider's margin;
 * when the animation finishes, the slider's alignment is set by the new state. The on, off and
 * disabled brushes are static, so the first instance builds them from resources and every later
 * instance reuses them. Enabling and disabling swaps the slider and track backgrounds between the
 * disabled brush and the stored ones.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Ixledor.Common.Wpf.CustomControls.Controls.SpecialControls
{
    public partial class ModernToggleButton : UserControl
    {
        /// <summary>
        /// A left margin of 13 pushes the slider to the right end of the track; OffThickness leaves
        /// the uniform 1-unit inset.
        /// </summary>
        private static readonly Thickness OnThickness = new Thickness(13, 1, 1, 1);
        private static readonly Thickness OffThickness = new Thickness(1, 1, 1, 1);

        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            "IsChecked", typeof(bool), typeof(ModernToggleButton), new FrameworkPropertyMetadata(false, OnIsCheckedChanged));

        private static SolidColorBrush _onColourBrush;
        private static SolidColorBrush _offColourBrush;
        private static SolidColorBrush _disabledBackground;

        public ModernToggleButton()
        {
            InitializeComponent();

            // Only the on-brush is tested, since all three brushes are assigned together in this
            // block.
            if (_onColourBrush == null)
            {
                _onColourBrush = new SolidColorBrush((Color)FindResource("OnColour"));
                _offColourBrush = new SolidColorBrush((Color)FindResource("OffColour"));
                // The disabled background is a separate brush built from the same OffColour
                // resource as the off brush.
                _disabledBackground = new SolidColorBrush((Color)FindResource("OffColour"));
            }

            // Captured after InitializeComponent so the slider's markup background can be restored
            // when the control is re-enabled.
            _slideButtonBackground = BdrSlideButton.Background;
            IsEnabledChanged += OnIsEnabledChanged;
        }

        private readonly Brush _slideButtonBackground;

        public bool IsChecked
        {
            get { return (bool) GetValue(IsCheckedProperty); }
            set
            {
                SetValue(IsCheckedProperty, value);
                // The changed callback covers bindings and XAML, which skip this setter.
                SetCheckedState();
            }
        }

        private static void OnIsCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (ModernToggleButton)d;
            control.SetCheckedState();
        }

        private void OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // When re-enabled, the slider gets its original background back and the track gets the
            // colour for the current IsChecked state.
            if ((bool)dependencyPropertyChangedEventArgs.NewValue)
            {
                BdrSlideButton.Background = _slideButtonBackground;
                SetCheckedStateBackgroundBrush();
                return;
            }
            BdrSlideButton.Background = _disabledBackground;
            BdrToggleControl.Background = _disabledBackground;
        }

        private void UIElement_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (IsEnabled)
            {
                IsChecked = !IsChecked;
            }
        }

        private void SetCheckedState()
        {
            // Checking animates the margin from Off to On, for example left margin 1 to 13;
            // unchecking runs the reverse.
            var fromThickness = IsChecked ? OffThickness : OnThickness;
            var toThickness = IsChecked ? OnThickness : OffThickness;
            // HoldEnd keeps the final animated margin once the 0.5-second run ends.
            var thicknessAnimation = new ThicknessAnimation(fromThickness, toThickness, TimeSpan.FromSeconds(0.5), FillBehavior.HoldEnd);
            // The elastic ease makes the slider overshoot and bounce before settling; Springiness
            // 15 sets how stiff that bounce is.
            thicknessAnimation.EasingFunction = new ElasticEase {Springiness = 15};
            thicknessAnimation.Completed += ThicknessAnimationOnCompleted;
            // The track colour switches at once, before the slide begins.
            SetCheckedStateBackgroundBrush();
            BdrSlideButton.BeginAnimation(MarginProperty, thicknessAnimation);
        }

        private void ThicknessAnimationOnCompleted(object sender, EventArgs eventArgs)
        {
            if (IsChecked)
            {
                // For the checked state the slider is right-aligned with a uniform 1-unit margin,
                // so it sits at the right edge.
                BdrSlideButton.Margin = OffThickness;
                BdrSlideButton.HorizontalAlignment = HorizontalAlignment.Right;
            }
            else
            {
                BdrSlideButton.HorizontalAlignment = HorizontalAlignment.Left;
            }
        }

        private void SetCheckedStateBackgroundBrush()
        {
            BdrToggleControl.Background = IsChecked ? _onColourBrush : _offColourBrush;
        }

        /// <summary>
        /// Space toggles the state. Right forces the switch on and Left forces it off. Each of
        /// these keys is marked handled even when the state does not change.
        /// </summary>
        private void BdrToggleControl_OnKeyDown(object sender, KeyEventArgs e)
        {
            // While disabled, Space matches no branch and is left unhandled.
            if (IsEnabled && e.Key == Key.Space)
            {
                IsChecked = !IsChecked;
                e.Handled = true;
            }
            else if (e.Key == Key.Right)
            {
                if (!IsChecked)
                {
                    IsChecked = true;
                }

                e.Handled = true;
            }
            else if (e.Key == Key.Left)
            {
                if (IsChecked)
                {
                    IsChecked = false;
                }

                e.Handled = true;
            }
        }
    }
}
