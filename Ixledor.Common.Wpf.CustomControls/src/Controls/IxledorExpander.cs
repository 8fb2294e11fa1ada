/*
 * IxledorExpander is an Expander whose content area grows and shrinks through an eased storyboard
 * on the content presenter's MaxHeight or MaxWidth, depending on ExpandDirection. OnApplyTemplate
 * finds the content and header parts. OnExpanded and OnCollapsed pick the axis and call
 * RunAnimation, which raises the _isAnimating flag until the storyboard completes. While that flag
 * is set, content resizes and ShowHeader changes are ignored. RefreshHeader decides whether the
 * header is visible and runs once on Loaded, after other content resizes, and when ShowHeader
 * changes.
 */
namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    /// <summary>
    ///     Item dengan tambahan Animation builtin
    /// </summary>
    [TemplatePart(Name = PART_ExpandSite, Type = typeof(ContentPresenter))]
    [TemplatePart(Name = PART_HeaderSite, Type = typeof(ContentControl))]
    public class IxledorExpander : Expander
    {
        /// <summary>
        /// The MaxHeight that vertical collapsing animates down to and vertical expanding starts
        /// from. RefreshHeader also compares the content height against it.
        /// </summary>
        public static readonly DependencyProperty CollapsedHeightProperty = DependencyProperty.Register(
            "CollapsedHeight",
            typeof(double),
            typeof(IxledorExpander),
            new PropertyMetadata(0.0));
        public static readonly DependencyProperty CollapsedWidthProperty = DependencyProperty.Register(
            "CollapsedWidth",
            typeof(double),
            typeof(IxledorExpander),
            new PropertyMetadata(0.0));
        /// <summary>
        /// Length of each expand or collapse storyboard; 0.2 seconds unless set.
        /// </summary>
        public static readonly DependencyProperty DurationProperty = DependencyProperty.Register(
            "Duration",
            typeof(Duration),
            typeof(IxledorExpander),
            new PropertyMetadata(new Duration(TimeSpan.FromSeconds(0.2))));
        /// <summary>
        /// Changes are handled in OnShowHeaderPropertyChanged, which may also force the expander
        /// open.
        /// </summary>
        public static readonly DependencyProperty ShowHeaderProperty = DependencyProperty.Register(
            "ShowHeader",
            typeof(bool),
            typeof(IxledorExpander),
            new PropertyMetadata(false, OnShowHeaderPropertyChanged));

        /// <summary>
        /// Target MaxHeight for vertical expanding. Because the storyboard holds its end value,
        /// content taller than 5000 stays limited to 5000 after expanding.
        /// </summary>
        private const double MaxExpandedHeight = 5000;
        private const double MaxExpandedWidth = 8000;
        private const string PART_ExpandSite = "PART_ExpandSite";
        private const string PART_HeaderSite = "PART_HeaderSite";

        private ContentPresenter _expandSite;
        private ContentControl _headerSite;
        /// <summary>
        /// True from the start of RunAnimation until its storyboard raises Completed. It lets
        /// size-change and ShowHeader handlers skip work while a storyboard is running.
        /// </summary>
        private bool _isAnimating;

        static IxledorExpander()
        {
            // Makes the control use the theme style keyed on this type, whose template is expected
            // to supply both named parts.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(IxledorExpander),
                new FrameworkPropertyMetadata(typeof(IxledorExpander)));
        }

        public IxledorExpander()
        {
            // Header visibility needs the template parts and real sizes, so the first refresh
            // waits for Loaded.
            Loaded += OnLoaded;
        }

        public double CollapsedHeight
        {
            get
            {
                return (double)GetValue(CollapsedHeightProperty);
            }
            set
            {
                SetValue(CollapsedHeightProperty, value);
            }
        }

        public double CollapsedWidth
        {
            get
            {
                return (double)GetValue(CollapsedWidthProperty);
            }
            set
            {
                SetValue(CollapsedWidthProperty, value);
            }
        }

        public Duration Duration
        {
            get
            {
                return (Duration)GetValue(DurationProperty);
            }
            set
            {
                SetValue(DurationProperty, value);
            }
        }

        public bool ShowHeader
        {
            get
            {
                return (bool)GetValue(ShowHeaderProperty);
            }
            set
            {
                SetValue(ShowHeaderProperty, value);
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The "as" casts leave a field null when a part is missing or has another type;
            // SizeChanged is hooked only when the content part was found.
            _expandSite = GetTemplateChild(PART_ExpandSite) as ContentPresenter;
            _headerSite = GetTemplateChild(PART_HeaderSite) as ContentControl;
            if (_expandSite != null)
            {
                _expandSite.SizeChanged += OnExpandSiteSizeChanged;
            }
        }

        protected override void OnCollapsed()
        {
            switch (ExpandDirection)
            {
                case ExpandDirection.Down:
                case ExpandDirection.Up:
                    {
                        // Collapsing starts from the current rendered size. For example, content
                        // 300 high animates MaxHeight from 300 down to a CollapsedHeight of 0.
                        RunAnimation(_expandSite.ActualHeight, CollapsedHeight, MaxHeightProperty);
                        break;
                    }
                case ExpandDirection.Left:
                case ExpandDirection.Right:
                    {
                        RunAnimation(_expandSite.ActualWidth, CollapsedWidth, MaxWidthProperty);
                        break;
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException();
                    }
            }
            // The animation is started before the base class raises the Collapsed event.
            base.OnCollapsed();
        }

        protected override void OnExpanded()
        {
            switch (ExpandDirection)
            {
                case ExpandDirection.Down:
                case ExpandDirection.Up:
                    {
                        // Expanding starts from the collapsed size. For example, MaxHeight goes
                        // from 0 to 5000 over Duration; content 300 high stops growing once
                        // MaxHeight passes 300.
                        RunAnimation(CollapsedHeight, MaxExpandedHeight, MaxHeightProperty);
                        break;
                    }
                case ExpandDirection.Left:
                case ExpandDirection.Right:
                    {
                        RunAnimation(CollapsedWidth, MaxExpandedWidth, MaxWidthProperty);
                        break;
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException();
                    }
            }
            base.OnExpanded();
        }

        /// <summary>
        /// Sets the collapsed value of the axis that the new direction does not animate to positive
        /// infinity. SetCurrentValue is used, so a local value or binding is kept.
        /// </summary>
        private void OnExpandDirectionChanged()
        {
            switch (ExpandDirection)
            {
                case ExpandDirection.Down:
                case ExpandDirection.Up:
                    {
                        SetCurrentValue(CollapsedWidthProperty, double.PositiveInfinity);
                        break;
                    }
                case ExpandDirection.Left:
                case ExpandDirection.Right:
                    {
                        SetCurrentValue(CollapsedHeightProperty, double.PositiveInfinity);
                        break;
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException();
                    }
            }
        }

        /// <summary>
        /// Size changes caused by our own animation are ignored. Other resizes are handled at
        /// Background priority so layout finishes first, then the header is refreshed. The panel
        /// keeps its open or closed state.
        /// </summary>
        private void OnExpandSiteSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Resizes caused by this control's own MaxHeight or MaxWidth storyboard are ignored.
            if (_isAnimating)
            {
                return;
            }
            Dispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Background,
                new Action(
                    () =>
                        {
                            RefreshHeader();
                        }));
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Unhooks itself so the initial refresh runs once, even if the control is loaded
            // again.
            Loaded -= OnLoaded;
            RefreshHeader();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // Expander has no overridable hook for direction changes, so they are caught here
            // before the base class handles them.
            if (e.Property == ExpandDirectionProperty)
            {
                OnExpandDirectionChanged();
            }
            base.OnPropertyChanged(e);
        }

        private static void OnShowHeaderPropertyChanged(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var expander = (IxledorExpander)d;
            // Before Loaded nothing is done, because OnLoaded performs the first refresh.
            if (expander.IsLoaded)
            {
                if (expander._isAnimating)
                {
                    return;
                }
                if (!expander.ShowHeader)
                {
                    // Turning the header off opens the expander. If it was collapsed, this runs
                    // OnExpanded and starts an animation, and RefreshHeader then shows the header
                    // because IsExpanded is true.
                    expander.SetCurrentValue(IsExpandedProperty, true);
                }
                expander.RefreshHeader();
            }
        }

        private void OnStoryboardCompleted(object sender, EventArgs e)
        {
            _isAnimating = false;
        }

        private void RunAnimation(
            double dimensionFrom,
            double dimensionTo,
            DependencyProperty dimensionProperty)
        {
            // Set before the storyboard begins, so SizeChanged events from the first frames are
            // already ignored.
            _isAnimating = true;

            var storyboard = new Storyboard();
            var animation = new DoubleAnimation(
                dimensionFrom,
                dimensionTo,
                Duration)
            {
                EasingFunction = new CubicEase
                {
                    EasingMode = EasingMode.EaseInOut
                }
            };
            // Targets the content presenter, not the expander, so only the content area is clipped
            // while the header keeps its size.
            Storyboard.SetTarget(animation, _expandSite);
            Storyboard.SetTargetProperty(animation, new PropertyPath(dimensionProperty));

            // Completed is the only place that clears _isAnimating.
            storyboard.Completed += OnStoryboardCompleted;
            storyboard.Children.Add(animation);
            storyboard.Begin();
        }

        private void RefreshHeader()
        {
            // An open expander always shows its header.
            if (IsExpanded)
            {
                _headerSite.Visibility = Visibility.Visible;
                return;
            }
            if (!ShowHeader)
            {
                _headerSite.Visibility = Visibility.Collapsed;
                return;
            }
            // Collapsed with ShowHeader on: with CollapsedHeight 40, content 40 high keeps the
            // header visible, while content 120 high hides it because 120 > 40.
            _headerSite.Visibility = _expandSite.ActualHeight > CollapsedHeight
                                         ? Visibility.Collapsed
                                         : Visibility.Visible;
        }
    }
}
