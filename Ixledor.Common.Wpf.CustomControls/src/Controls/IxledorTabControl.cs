/*
 * A tab control that always keeps its tab strip on top and splits its header row into pages of
 * horizontal scroll offsets, so that headers which do not fit are reached by paging instead of
 * free scrolling. RefreshHeaderTabPages builds the list of page start offsets from where each tab
 * container is laid out, and CurrentHeaderTabIndex holds the index of the page on show. Changing
 * that index refreshes the page buttons and the header underline, then scrolls the header scroll
 * viewer: directly on a first load, animated otherwise. A selection change is handled on the
 * dispatcher after the change: it finds the selected tab's page and slides an underline from the
 * old tab to the new one. Scrolling hides partly visible tabs, and render-size changes go through
 * a timer that rebuilds the pages.
 */
namespace Ixledor.Common.Wpf.CustomControls.Controls
{
	using Ixledor.Common.Lib.Infrastructure.WaitHandle;
	using Ixledor.Common.Wpf.CustomControls.Extensions;
	using Ixledor.Common.Wpf.Lib.Commands;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Media.Animation;
	using System.Windows.Shapes;

	[TemplatePart(Name = PART_AnimatedUnderlineRectangle, Type = typeof(Rectangle))]
	[TemplatePart(Name = PART_HeaderStackPanel, Type = typeof(StackPanel))]
	[TemplatePart(Name = PART_HeaderScrollViewer, Type = typeof(IxledorScrollViewer))]
	[TemplatePart(Name = PART_HeaderUnderlineRectangle, Type = typeof(Rectangle))]
	public class IxledorTabControl : TabControl
	{
		#region States

		/// <summary>
		/// True until a selection has been handled with a generated container. While set, page and
		/// visibility data are rebuilt on selection, the scroll offset jumps instead of animating,
		/// and no underline slide is run. It is set again when the DataContext is replaced.
		/// </summary>
		private bool _isFirstLoad = true;

		#endregion States

		#region Constants

		private const String PART_AnimatedUnderlineRectangle = "PART_AnimatedUnderlineRectangle";

		private const String PART_HeaderStackPanel = "PART_HeaderStackPanel";

		private const String PART_HeaderScrollViewer = "PART_HeaderScrollViewer";

		private const String PART_HeaderUnderlineRectangle = "PART_HeaderUnderlineRectangle";

		/// <summary>
		/// Wait passed to the size-change TaskTimer, so that page offsets are rebuilt from the
		/// timer rather than on every render-size change.
		/// </summary>
		private const Int32 SizeChangedWait = 500;

		#endregion Constants

		#region Members

		/// <summary>
		/// Reset on each render-size change after loading; its action rebuilds the header pages on
		/// the UI thread.
		/// </summary>
		private readonly TaskTimer _taskTimerSizeChanged;

		private Rectangle _animatedUnderlineRectangle;

		private StackPanel _headerStackPanel;

		/// <summary>
		/// Found in the header scroll viewer's visual tree when the control loads. The visibility
		/// and page routines do nothing while it is null.
		/// </summary>
		private ScrollContentPresenter _headerScrollContentPresenter;

		private IxledorScrollViewer _headerScrollViewer;

		/// <summary>
		/// Horizontal offset, relative to the header stack panel, at which each header page begins,
		/// added in item order. FindHeaderTabIndexByTabItem relies on them rising.
		/// CurrentHeaderTabIndex is coerced to stay a valid index into this list.
		/// </summary>
		private List<Double> _headerTabOffsetPages;

		private Rectangle _headerUnderlineRectangle;

		#endregion Members

		#region EventHandlers

		/// <summary>
		/// Uses tunnel routing, so the event travels from the root down to this control.
		/// </summary>
		public event RoutedEventHandler NextHeaderTabHorizontalOffsetChanged
		{
			add { AddHandler(IxledorTabControl.NextHeaderTabHorizontalOffsetChangedEvent, value); }
			remove { RemoveHandler(IxledorTabControl.NextHeaderTabHorizontalOffsetChangedEvent, value); }
		}

		#region EventHandlers TriggerEvents

		protected virtual void OnNextHeaderTabHorizontalOffsetChanged(RoutedEventArgs e)
		{
			base.RaiseEvent(e);
		}

		#endregion EventHandlers TriggerEvents

		#endregion EventHandlers

		#region RoutedEvents

		// NextHeaderTabHorizontalOffsetChanged
		public static readonly RoutedEvent NextHeaderTabHorizontalOffsetChangedEvent = EventManager.RegisterRoutedEvent("NextHeaderTabHorizontalOffsetChanged", RoutingStrategy.Tunnel, typeof(RoutedEventHandler), typeof(IxledorTabControl));

		#endregion RoutedEvents

		#region DependencyProperties

		// CurrentHeaderTabIndexProperty
		public static readonly DependencyProperty CurrentHeaderTabIndexProperty = DependencyProperty.Register("CurrentHeaderTabIndex", typeof(int), typeof(IxledorTabControl),
			new PropertyMetadata(0,
				new PropertyChangedCallback(OnCurrentHeaderTabIndexPropertyChanged),
				new CoerceValueCallback(OnCurrentHeaderTabIndexPropertyCoerceValueCallback)));

		// DurationProperty
		public static readonly DependencyProperty DurationProperty = DependencyProperty.Register("Duration", typeof(Duration), typeof(IxledorTabControl),
			new PropertyMetadata(new Duration(TimeSpan.FromSeconds(0.4))));

		// PageLeftCommandProperty
		public static readonly DependencyProperty PageLeftCommandProperty = DependencyProperty.Register("PageLeftCommand", typeof(ICommand), typeof(IxledorTabControl),
			new PropertyMetadata());

		// PageRightCommandProperty
		public static readonly DependencyProperty PageRightCommandProperty = DependencyProperty.Register("PageRightCommand", typeof(ICommand), typeof(IxledorTabControl),
			new PropertyMetadata());

		// ShowPageLeftButtonProperty
		public static readonly DependencyProperty ShowPageLeftButtonProperty = DependencyProperty.Register("ShowPageLeftButton", typeof(Boolean), typeof(IxledorTabControl),
			new PropertyMetadata(false));

		// ShowPageRightButtonProperty
		public static readonly DependencyProperty ShowPageRightButtonProperty = DependencyProperty.Register("ShowPageRightButton", typeof(Boolean), typeof(IxledorTabControl),
			new PropertyMetadata(false));

		// StretchHeaderUnderline
		public static readonly DependencyProperty StretchHeaderUnderlineProperty = DependencyProperty.Register("StretchHeaderUnderline", typeof(Boolean), typeof(IxledorTabControl),
			new PropertyMetadata(true,
				new PropertyChangedCallback(OnStretchHeaderUnderlinePropertyChanged)));

		#region Properties

		/// <summary>
		/// Gets or sets the current header tab index.
		/// </summary>
		/// <value>The current header tab index.</value>
		public int CurrentHeaderTabIndex
		{
			get { return (int)GetValue(IxledorTabControl.CurrentHeaderTabIndexProperty); }
			internal set
			{
				// SetValue with an equal value raises no property-changed callback, so the refresh
				// runs here directly. Rebuilt pages then still update the buttons, underline and
				// scroll offset when the page index is unchanged.
				if (CurrentHeaderTabIndex == value)
				{
					OnCurrentHeaderTabIndexChanged();
					return;
				}

				SetValue(IxledorTabControl.CurrentHeaderTabIndexProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the page scroll animation duration.
		/// </summary>
		/// <value>The duration.</value>
		public Duration Duration
		{
			// Defaults to 0.4 seconds and times both the underline slide and the page scroll.
			get { return (Duration)GetValue(IxledorTabControl.DurationProperty); }
			set { SetValue(IxledorTabControl.DurationProperty, value); }
		}

		/// <summary>
		/// Gets the page left command.
		/// </summary>
		/// <value>The scroll left.</value>
		public ICommand PageLeftCommand
		{
			get { return (ICommand)GetValue(IxledorTabControl.PageLeftCommandProperty); }
			internal set { SetValue(IxledorTabControl.PageLeftCommandProperty, value); }
		}

		/// <summary>
		/// Gets the page right command.
		/// </summary>
		/// <value>The scroll right.</value>
		public ICommand PageRightCommand
		{
			get { return (ICommand)GetValue(IxledorTabControl.PageRightCommandProperty); }
			internal set { SetValue(IxledorTabControl.PageRightCommandProperty, value); }
		}

		/// <summary>
		/// Gets or sets the show page left button.
		/// </summary>
		/// <value>The show page left button.</value>
		public Boolean ShowPageLeftButton
		{
			get { return (bool)GetValue(IxledorTabControl.ShowPageLeftButtonProperty); }
			internal set { SetValue(IxledorTabControl.ShowPageLeftButtonProperty, value); }
		}

		/// <summary>
		/// Gets or sets the show page right button.
		/// </summary>
		/// <value>The show page right button.</value>
		public Boolean ShowPageRightButton
		{
			get { return (bool)GetValue(IxledorTabControl.ShowPageRightButtonProperty); }
			internal set { SetValue(IxledorTabControl.ShowPageRightButtonProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether [stretch header underline].
		/// </summary>
		/// <value><c>true</c> if [stretch header underline]; otherwise, <c>false</c>.</value>
		public bool StretchHeaderUnderline
		{
			get { return (bool)GetValue(StretchHeaderUnderlineProperty); }
			set { SetValue(IxledorTabControl.StretchHeaderUnderlineProperty, value); }
		}

		#endregion Properties

		#region Actions

		/// <summary>
		/// The flag limits paging to pages that exist. An index past either end would in any case
		/// be coerced back to the current value.
		/// </summary>
		private void PageLeftAction(Object obj)
		{
			if (ShowPageLeftButton)
			{
				CurrentHeaderTabIndex--;
			}
		}

		private void PageRightAction(Object obj)
		{
			if (ShowPageRightButton)
			{
				CurrentHeaderTabIndex++;
			}
		}

		#endregion Actions

		#region Conditions

		/// <summary>
		/// Always true; availability is governed through ShowPageLeftButton and ShowPageRightButton
		/// instead.
		/// </summary>
		private Boolean CanPageLeft(Object obj)
		{
			return true;
		}

		private Boolean CanPageRight(Object obj)
		{
			return true;
		}

		#endregion Conditions

		#endregion DependencyProperties

		#region Constructors

		static IxledorTabControl()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(IxledorTabControl), new FrameworkPropertyMetadata(typeof(IxledorTabControl)));
			// The coerce callback replaces any TabStripPlacement value with Dock.Top, because the
			// header paging logic measures offsets horizontally only.
			TabStripPlacementProperty.OverrideMetadata(typeof(IxledorTabControl), new FrameworkPropertyMetadata(Dock.Top, null, new CoerceValueCallback(OnTabStripPlacementPropertyCoerceValueCallback)));
		}

		public IxledorTabControl()
		{
			_headerTabOffsetPages = new List<Double>();

			_taskTimerSizeChanged = new TaskTimer(OnTaskTimerSizeChangedAction, SizeChangedWait, 3);

			PageLeftCommand = new RelayCommand(PageLeftAction, CanPageLeft);
			PageRightCommand = new RelayCommand(PageRightAction, CanPageRight);

			// Loaded is detached again in its own handler, so the first-load setup runs once per
			// instance.
			DataContextChanged += OnDataContextChanged;
			Loaded += OnLoaded;
		}

		#endregion Constructors

		#region Functions

		/// <summary>
		/// Generates IxledorTabItem containers, which the underline and visibility logic cast to
		/// and skip when the cast fails.
		/// </summary>
		protected override DependencyObject GetContainerForItemOverride()
		{
			return new IxledorTabItem();
		}

		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			return item is IxledorTabItem;
		}

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application
		/// code or internal processes (such as a rebuilding layout pass) call
		/// <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms,
		/// this means the method is called just before a UI element displays
		/// in an application.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// The explicit casts throw if a part of that name has another type. A missing part
			// yields null, and only the scroll viewer is checked for null here.
			_headerScrollViewer = (IxledorScrollViewer)GetTemplateChild(PART_HeaderScrollViewer);
			_headerStackPanel = (StackPanel)GetTemplateChild(PART_HeaderStackPanel);
			_animatedUnderlineRectangle = (Rectangle)GetTemplateChild(PART_AnimatedUnderlineRectangle);
			_headerUnderlineRectangle = (Rectangle)GetTemplateChild(PART_HeaderUnderlineRectangle);

			if (_headerScrollViewer != null)
			{
				_headerScrollViewer.ScrollChanged += OnHeaderScrollViewerScrollChanged;
			}
		}

		#endregion Functions

		#region EventHandlers

		private static void OnCurrentHeaderTabIndexPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var ixledorTabControl = (IxledorTabControl)d;
			ixledorTabControl.OnCurrentHeaderTabIndexChanged();
		}

		/// <summary>
		/// With no pages yet there is nothing to scroll to, so only a later call after the pages
		/// are built has any effect.
		/// </summary>
		private void OnCurrentHeaderTabIndexChanged()
		{
			if (_headerTabOffsetPages.Count == 0)
			{
				return;
			}

			// Example: with 3 pages and index 1, both buttons show; with index 2, only the left
			// one shows. These flags are set before RefreshHeaderUnderline because it reads
			// ShowPageRightButton.
			ShowPageLeftButton = CurrentHeaderTabIndex > 0;
			ShowPageRightButton = CurrentHeaderTabIndex < _headerTabOffsetPages.Count - 1;
			RefreshHeaderUnderline();

			var nextPageOffset = _headerTabOffsetPages[CurrentHeaderTabIndex];

			// On a first load the offset is set at once, so the initial page appears without a
			// scroll animation.
			if (_isFirstLoad)
			{
				_headerScrollViewer.SetCurrentValue(IxledorScrollViewer.CurrentHorizontalScrollOffsetProperty, nextPageOffset);
				return;
			}

			RunPageScrollAnimation(nextPageOffset);
		}

		/// <summary>
		/// Values outside 0 to page count minus one are replaced by the current index, which turns
		/// the change into a no-op. With an empty page list every value is rejected this way.
		/// </summary>
		private static object OnCurrentHeaderTabIndexPropertyCoerceValueCallback(DependencyObject d, object baseValue)
		{
			var ixledorTabControl = (IxledorTabControl)d;

			var headerTabIndex = (int)baseValue;
			if (headerTabIndex < 0 ||
				headerTabIndex >= ixledorTabControl._headerTabOffsetPages.Count)
			{
				return ixledorTabControl.CurrentHeaderTabIndex;
			}

			return headerTabIndex;
		}

		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Only a switch from one data context to another resets first-load handling; the first
			// assignment from null does not.
			if (e.OldValue != null &&
				e.NewValue != null)
			{
				_isFirstLoad = true;
			}
		}

		private void OnHeaderScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			if (IsLoaded == false)
			{
				return;
			}

			// A horizontal scroll or a viewport width change can move tabs across the viewport
			// edge, so their full-visibility state is recomputed.
			if (Math.Abs(e.HorizontalChange) > 0 ||
				Math.Abs(e.ViewportWidthChange) > 0)
			{
				RefreshHeaderTabFullyVisible();
			}
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Detaching here makes the setup below run once, even if the control is loaded again
			// later.
			Loaded -= OnLoaded;

			// The presenter is looked up after the template has been applied and the visual tree
			// built, which is needed before pages can be measured.
			_headerScrollContentPresenter = _headerScrollViewer.FindChildOfType<ScrollContentPresenter>();
			// Runs the selection logic for the initial selection with no old item, since the
			// overridden OnSelectionChanged ignores changes made before loading.
			OnSelectionChanged(SelectedItem);
		}

		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
		{
			base.OnRenderSizeChanged(sizeInfo);

			if (!IsLoaded)
			{
				return;
			}

			_taskTimerSizeChanged.Reset();
		}

		/// <summary>
		/// Called when selected tab item has been changed (Called from event handlers).
		/// </summary>
		/// <param name="newItem">The new item.</param>
		/// <param name="oldItem">The old item.</param>
		private void OnSelectionChanged(Object newItem, Object oldItem = null)
		{
			// On a first load, visibility and pages are built before the page index is looked up,
			// because FindHeaderTabIndexByTabItem reads the page list.
			if (_isFirstLoad)
			{
				RefreshHeaderTabFullyVisible();
				RefreshHeaderTabPages();
			}

			var newTabItem = ItemContainerGenerator.ContainerFromItem(newItem) as IxledorTabItem;
			if (newTabItem != null)
			{
				// While _isFirstLoad is still set, this assignment makes
				// OnCurrentHeaderTabIndexChanged set the scroll offset directly instead of
				// animating.
				CurrentHeaderTabIndex = FindHeaderTabIndexByTabItem(newTabItem);

				// Position of the new tab in stack-panel coordinates, shifted left by the scroll
				// viewer's left margin so it matches the animated underline's coordinates.
				var toLeft = newTabItem.GetChildPositionTransform(_headerStackPanel).X;
				toLeft -= _headerScrollViewer.Margin.Left;

				// A slide needs both the old and the new container. Without an old container, for
				// example on the first selection, the new tab's own underline is simply shown.
				if (!_isFirstLoad)
				{
					var oldTabItem = ItemContainerGenerator.ContainerFromItem(oldItem) as IxledorTabItem;
					if (oldTabItem != null)
					{
						var fromLeft = oldTabItem.GetChildPositionTransform(_headerStackPanel).X;
						fromLeft -= _headerScrollViewer.Margin.Left;

						Double fromWidth = (oldTabItem).SelectedUnderlineRectangleWidth;
						Double toWidth = (newTabItem).SelectedUnderlineRectangleWidth;

						RunIndicatorSlideAnimation(fromLeft, toLeft, fromWidth, toWidth, oldTabItem, newTabItem);
						return;
					}
				}

				if (newTabItem.SelectedUnderlineRectangle != null)
				{
					newTabItem.SelectedUnderlineRectangle.Visibility = Visibility.Visible;
				}

				// Cleared only once a new container was found, so a selection whose container is
				// not yet generated keeps the first-load path for the next attempt.
				_isFirstLoad = false;
			}
		}

		protected override void OnSelectionChanged(SelectionChangedEventArgs e)
		{
			base.OnSelectionChanged(e);

			if (!IsLoaded)
			{
				return;
			}

			// Only the first added and first removed items are used; a change with no added item,
			// such as clearing the selection, is ignored.
			var newItem = e.AddedItems.Count > 0 ? e.AddedItems[0] : null;
			if (newItem == null)
			{
				return;
			}

			var oldItem = e.RemovedItems.Count > 0 ? e.RemovedItems[0] : null;
			// Queued at Background priority, which runs after pending layout and render work, so
			// container positions and widths are measured on the updated layout.
			Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background,
				new Action(() =>
				{
					OnSelectionChanged(newItem, oldItem);
				}));
		}

		private static void OnStretchHeaderUnderlinePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var ixledorTabControl = (IxledorTabControl)d;

			if (!ixledorTabControl.IsLoaded)
			{
				return;
			}

			ixledorTabControl.RefreshHeaderUnderline();
		}

		/// <summary>
		/// Ignores the requested placement and always yields Dock.Top.
		/// </summary>
		private static object OnTabStripPlacementPropertyCoerceValueCallback(DependencyObject d, object baseValue)
		{
			return Dock.Top;
		}

		private void OnTaskTimerSizeChangedAction()
		{
			// The timer's action is marshalled through Dispatcher.Invoke because the page rebuild
			// reads visual layout owned by the UI thread.
			Dispatcher.Invoke(RefreshHeaderTabPages);
		}

		#endregion EventHandlers

		#region RefreshFunctions

		/// <summary>
		/// Refreshes the header tab visibility if they are fully visible.
		/// </summary>
		private void RefreshHeaderTabFullyVisible()
		{
			if (_headerScrollContentPresenter == null)
			{
				return;
			}

			// Visibility.Hidden keeps each tab's layout space, so hiding partly visible tabs does
			// not shift the others or change the measured page offsets.
			foreach (var item in Items)
			{
				var tabItem = ItemContainerGenerator.ContainerFromItem(item) as IxledorTabItem;
				if (tabItem != null)
				{
					var isFullyVisible = tabItem.IsFullyVisible(_headerScrollContentPresenter);
					tabItem.Visibility = isFullyVisible ? Visibility.Visible : Visibility.Hidden;
				}
			}
		}

		/// <summary>
		/// Refreshes the header tab pages by actual render size of the <see cref="ScrollContentPresenter"/>.
		/// </summary>
		private void RefreshHeaderTabPages()
		{
			if (_headerScrollContentPresenter == null)
			{
				return;
			}

			// A new list is built on each call. The page index is realigned at the end of this
			// method, when not on a first load.
			_headerTabOffsetPages = new List<Double>();

			var currentPageRect = new Rect(new Point(0, 0), _headerScrollContentPresenter.RenderSize);
			// Page width used to bucket tabs by their left edge: a viewport of 299 gives 300.
			var viewablePageWith = _headerScrollContentPresenter.ViewportWidth + 1;

			foreach (var item in Items)
			{
				var tabItem = ItemContainerGenerator.ContainerFromItem(item) as IxledorTabItem;
				if (tabItem != null)
				{
					var tabItemRect = tabItem.GetChildRectangleTransform(_headerStackPanel);
					// Example: viewport width 299 (page width 300), presenter width 300, tabs at
					// lefts 0, 100 and 200 with widths 100, 100 and 120. The first tab is on page
					// 0 and adds offset 0. The second stays on page 0 and adds nothing.
					var pageIndex = (int)(tabItemRect.Left / viewablePageWith);

					// The third tab (200 to 320) overflows the page rectangle 0 to 300, so it
					// moves to page 1 and becomes a page start.
					if (!currentPageRect.Contains(tabItemRect))
					{
						pageIndex++;
					}

					// A new page start is added only when the index passes the last known page.
					// The page rectangle then moves to that tab, so here it becomes 200 to 500 and
					// the pages are [0, 200].
					if (pageIndex >= _headerTabOffsetPages.Count)
					{
						_headerTabOffsetPages.Add(tabItemRect.Left);
						if (pageIndex > 0)
						{
							currentPageRect = new Rect(new Point(tabItemRect.Left, 0d), _headerScrollContentPresenter.RenderSize);
						}
					}
				}
			}

			// After a resize the selected tab may sit on another page, so the index is recomputed;
			// the property setter refreshes the buttons and scroll even if the index is equal.
			if (!_isFirstLoad)
			{
				CurrentHeaderTabIndex = FindHeaderTabIndexByItem(SelectedItem, 0);
			}
		}

		private void RefreshHeaderUnderline()
		{
			if (Items.Count == 0)
			{
				return;
			}

			// The underline spans the full width when stretching is requested or more pages lie to
			// the right.
			if (StretchHeaderUnderline || ShowPageRightButton)
			{
				_headerUnderlineRectangle.Width = Double.NaN;
				_headerUnderlineRectangle.HorizontalAlignment = HorizontalAlignment.Stretch;
			}
			else
			{
				var lastItem = Items[Items.Count - 1];
				var tabItem = ItemContainerGenerator.ContainerFromItem(lastItem) as IxledorTabItem;
				if (tabItem != null)
				{
					var toLeft = tabItem.GetChildPositionTransform((UIElement)_headerUnderlineRectangle.Parent).X;
					// Otherwise it ends just past the last tab: a tab at left 150 with width 70
					// among several items gives 150 + 70 + 40 = 260; a single tab at 10 with width
					// 60 gives 10 + 60 + 20 = 90.
					var additionalWidth = Items.Count > 1 || tabItem.ActualWidth > 80 ? 40 : 20;
					_headerUnderlineRectangle.Width = toLeft + tabItem.ActualWidth + additionalWidth;
					_headerUnderlineRectangle.HorizontalAlignment = HorizontalAlignment.Left;
				}
			}
		}

		#endregion RefreshFunctions

		#region Animation

		private void RestoreVisibilityToSelectedUnderlineRectangle(IxledorTabItem selectedTabItem)
		{
			// Every child of the header stack panel must be an IxledorTabItem, or the Cast
			// enumeration throws.
			var itemsStack = _headerStackPanel.Children.Cast<IxledorTabItem>();

			foreach (var tabItem in itemsStack)
			{
				tabItem.SelectedUnderlineRectangle.Visibility = Equals(tabItem, selectedTabItem) ?
					Visibility.Visible :
					Visibility.Hidden;
			}
		}

		private void RunIndicatorSlideAnimation(Double fromLeft, Double toLeft, Double fromWidth, Double toWidth, IxledorTabItem oldTabItem, IxledorTabItem newTabItem)
		{
			// Hit testing on the headers is off while the slide runs, so no further header clicks
			// reach the tabs until the storyboard completes.
			_headerStackPanel.IsHitTestVisible = false;
			_animatedUnderlineRectangle.Visibility = Visibility.Visible;
			if (newTabItem.SelectedUnderlineRectangle != null)
			{
				oldTabItem.SelectedUnderlineRectangle.Visibility = Visibility.Hidden;
			}

			var storyboard = new Storyboard();

			// Position and width are animated together over Duration with the same easing, so the
			// indicator moves and resizes in step from the old tab to the new one.
			var animationX = new DoubleAnimation(fromLeft, toLeft, Duration)
			{
				EasingFunction = new QuadraticEase
				{
					EasingMode = EasingMode.EaseInOut
				}
			};
			Storyboard.SetTarget(animationX, _animatedUnderlineRectangle);
			Storyboard.SetTargetProperty(animationX, new PropertyPath(Canvas.LeftProperty));
			storyboard.Children.Add(animationX);

			var animationWith = new DoubleAnimation(fromWidth, toWidth, Duration)
			{
				EasingFunction = new QuadraticEase
				{
					EasingMode = EasingMode.EaseInOut
				}
			};
			Storyboard.SetTarget(animationWith, _animatedUnderlineRectangle);
			Storyboard.SetTargetProperty(animationWith, new PropertyPath(WidthProperty));
			storyboard.Children.Add(animationWith);

			// On completion the temporary indicator is hidden, only the new tab's own underline is
			// left visible, and header input is enabled again.
			storyboard.Completed += (sender, e) =>
			{
				_animatedUnderlineRectangle.Visibility = Visibility.Hidden;
				if (newTabItem.SelectedUnderlineRectangle != null)
				{
					RestoreVisibilityToSelectedUnderlineRectangle(newTabItem);
				}
				_headerStackPanel.IsHitTestVisible = true;
			};
			storyboard.Begin();
		}

		private void RunPageScrollAnimation(Double toHorizontalOffset)
		{
			// Offsets within 0.1 of the target are treated as already reached, so no animation
			// starts.
			if (Math.Abs(_headerScrollViewer.CurrentHorizontalScrollOffset - toHorizontalOffset) < 0.1)
			{
				return;
			}

			var storyboard = new Storyboard();

			// Only a target is given, so the animation starts from the scroll viewer's current
			// offset.
			var animation = new DoubleAnimation(toHorizontalOffset, Duration)
			{
				EasingFunction = new QuadraticEase
				{
					EasingMode = EasingMode.EaseInOut
				}
			};
			Storyboard.SetTarget(animation, _headerScrollViewer);
			Storyboard.SetTargetProperty(animation, new PropertyPath(IxledorScrollViewer.CurrentHorizontalScrollOffsetProperty));
			storyboard.Children.Add(animation);

			storyboard.Begin();
		}

		#endregion Animation

		#region FindFunctions

		/// <summary>
		/// Finds the header tab index by item. If item is null or no <see cref="IxledorTabItem"/> is found for it then defaultTabIndex value will be returned.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="defaultTabIndex">The default tab index.</param>
		/// <returns>System.Int32.</returns>
		public int FindHeaderTabIndexByItem(Object item, Int32 defaultTabIndex = 0)
		{
			// The item may be its own container. Otherwise the generated container is looked up,
			// and a null item or a missing container yields defaultTabIndex.
			var selectedTabItem = item != null
				? item as IxledorTabItem ?? ItemContainerGenerator.ContainerFromItem(item) as IxledorTabItem
				: null;
			if (selectedTabItem == null)
			{
				return defaultTabIndex;
			}

			return FindHeaderTabIndexByTabItem(selectedTabItem);
		}

		/// <summary>
		/// Finds the header tab index by tab item.
		/// </summary>
		/// <param name="tabItem">The tab item.</param>
		/// <returns>System.Int32.</returns>
		public Int32 FindHeaderTabIndexByTabItem(TabItem tabItem)
		{
			var childRectangle = tabItem.GetChildRectangleTransform(_headerStackPanel);

			// The page is the one before the first page start that lies past the tab's left edge.
			// With pages [0, 200], a tab at 100 finds index 1 and gives page 0.
			var index = _headerTabOffsetPages.FindIndex(i => i > childRectangle.Left);
			// When no page starts past the tab, as for a tab at 200, the last page is used. An
			// empty page list gives -1 here, which the property's coerce callback rejects.
			if (index == -1)
			{
				index = _headerTabOffsetPages.Count - 1;
			}
			else
			{
				index--;
			}

			return index;
		}

		#endregion FindFunctions
	}
}
