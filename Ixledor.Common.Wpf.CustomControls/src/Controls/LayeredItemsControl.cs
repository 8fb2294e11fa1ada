/*
 * Stacks the items of a bound collection on a Canvas so that each one starts Offset units further
 * right (or further down, when Orientation is Vertical) than the one before, so items overlap
 * whenever Offset is smaller than their size. Every dependency property setter and change
 * callback, and every collection change notification, funnels into LayoutItems. LayoutItems
 * discards all presenters and builds new ones from scratch. Once MaximumItems items are shown, one
 * more presenter can be added using LastItemTemplate, and the rest of the items are ignored.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public sealed class LayeredItemsControl : UserControl
    {
        /// <summary>
        /// The single child of the control, whose Children are cleared and refilled on every layout
        /// pass.
        /// </summary>
        private readonly Canvas _layoutCanvas;

        public LayeredItemsControl()
        {
            _layoutCanvas = new Canvas();
            // For a content control, AddChild makes the canvas its Content, so the presenters
            // added later appear inside the control.
            AddChild(_layoutCanvas);
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            // Values set by XAML or bindings bypass this wrapper; the property-changed callback
            // subscribes and re-lays out for them without SetValue, which would replace a binding.
            set
            {
                if (ItemsSource != null)
                {
                    if (ItemsSource is INotifyCollectionChanged oldCollection)
                        oldCollection.CollectionChanged -= OnCollectionChanged;
                }
                // When the value differs from the old one, SetValue also invokes
                // OnItemsSourceChanged.
                SetValue(ItemsSourceProperty, value);
                if (ItemsSource is INotifyCollectionChanged newCollection)
                    newCollection.CollectionChanged += OnCollectionChanged;
                LayoutItems();
            }
        }

        /// <summary>
        /// The default is null, so LayoutItems leaves the canvas empty until a source is assigned.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource",
                typeof(IEnumerable), typeof(LayeredItemsControl),
                new FrameworkPropertyMetadata(OnItemsSourceChanged));

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set
            {
                SetValue(ItemTemplateProperty, value);
                LayoutItems();
            }
        }

        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register("ItemTemplate",
                typeof(DataTemplate), typeof(LayeredItemsControl),
                new FrameworkPropertyMetadata(OnItemTemplateChanged));

        /// <summary>
        /// Applied only to the single extra presenter that follows the first MaximumItems items,
        /// and only when the source holds more items than that.
        /// </summary>
        public DataTemplate LastItemTemplate
        {
            get => (DataTemplate)GetValue(LastItemTemplateProperty);
            set
            {
                SetValue(LastItemTemplateProperty, value);
                LayoutItems();
            }
        }

        public static readonly DependencyProperty LastItemTemplateProperty =
            DependencyProperty.Register("LastItemTemplate",
                typeof(DataTemplate), typeof(LayeredItemsControl),
                new FrameworkPropertyMetadata(OnLastItemTemplateChanged));

        public double Offset
        {
            get => (double)GetValue(OffsetProperty);
            set
            {
                SetValue(OffsetProperty, value);
                LayoutItems();
            }
        }

        /// <summary>
        /// The step between the leading edges of consecutive items, 20 units by default; a negative
        /// value moves items left or up instead.
        /// </summary>
        public static readonly DependencyProperty OffsetProperty =
            DependencyProperty.Register("Offset",
                typeof(double), typeof(LayeredItemsControl),
                new FrameworkPropertyMetadata(20d, OnOffsetChanged));

        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set
            {
                SetValue(OrientationProperty, value);
                LayoutItems();
            }
        }

        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation",
                typeof(Orientation), typeof(LayeredItemsControl),
                new FrameworkPropertyMetadata(Orientation.Horizontal, OnOrientationChanged));

        public int MaximumItems
        {
            get => (int)GetValue(MaximumItemsProperty);
            set
            {
                SetValue(MaximumItemsProperty, value);
                LayoutItems();
            }
        }

        /// <summary>
        /// Defaults to int.MaxValue, so without a setting every item is shown; zero or less sends
        /// the first item straight to the overflow branch.
        /// </summary>
        public static readonly DependencyProperty MaximumItemsProperty =
            DependencyProperty.Register("MaximumItems",
                typeof(int), typeof(LayeredItemsControl),
                new FrameworkPropertyMetadata(int.MaxValue, OnMaximumItemsChanged));

        /// <summary>
        /// Runs the CLR setter's subscription and layout for property-system changes.
        /// </summary>
        private static void OnItemsSourceChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var control = (LayeredItemsControl)d;
            if (e.OldValue is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= control.OnCollectionChanged;
            if (e.NewValue is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += control.OnCollectionChanged;
            control.LayoutItems();
        }

        private static void OnItemTemplateChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            ((LayeredItemsControl)d).LayoutItems();
        }

        private static void OnLastItemTemplateChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            ((LayeredItemsControl)d).LayoutItems();
        }

        private static void OnOffsetChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            ((LayeredItemsControl)d).LayoutItems();
        }

        private static void OnOrientationChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            ((LayeredItemsControl)d).LayoutItems();
        }

        private static void OnMaximumItemsChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            ((LayeredItemsControl)d).LayoutItems();
        }

        /// <summary>
        /// Any kind of change, including add, remove, move or reset, triggers a full rebuild rather
        /// than an incremental update.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            LayoutItems();
        }

        private void LayoutItems()
        {
            // Clearing first keeps presenters from an earlier pass from piling up, and leaves the
            // canvas empty when ItemsSource is null.
            _layoutCanvas.Children.Clear();
            if (ItemsSource == null) return;

            // The running offset for the next presenter, which is always itemIndex times Offset.
            double remainingMarginLeftOrRight = 0;
            var itemIndex = 0;
            foreach (var item in ItemsSource)
            {
                var presenter = new ContentPresenter();
                _layoutCanvas.Children.Add(presenter);
                // Canvas places children at 0,0 when no Left or Top is set, so the leading margin
                // alone sets the position; later children draw over earlier ones.
                presenter.Margin = Orientation == Orientation.Horizontal
                    ? new Thickness(remainingMarginLeftOrRight, 0, 0, 0)
                    : new Thickness(0, remainingMarginLeftOrRight, 0, 0);
                // Example: with Offset 20, MaximumItems 3 and five items, items 0 to 2 sit at 0,
                // 20 and 40, then a fourth presenter at 60 gets LastItemTemplate and the loop ends
                // without reaching item 4.
                if (itemIndex >= MaximumItems)
                {
                    if (LastItemTemplate == null)
                        break;
                    // This presenter gets no Content, so the template renders without any item.
                    // When LastItemTemplate is null, the presenter added above stays on the canvas
                    // empty.
                    presenter.ContentTemplate = LastItemTemplate;
                    break;
                }
                presenter.Content = item;
                // Without an ItemTemplate, the ContentPresenter uses its default presentation of
                // the item.
                if (ItemTemplate != null)
                    presenter.ContentTemplate = ItemTemplate;
                remainingMarginLeftOrRight += Offset;
                itemIndex++;
            }
        }
    }
}
