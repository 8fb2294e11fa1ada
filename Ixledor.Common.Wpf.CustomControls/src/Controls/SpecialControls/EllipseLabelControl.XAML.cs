/*
 * Shows a string on one line and, when it does not fit, adds a trailing "..." and puts the full
 * text in the tooltip. The constructor builds a two-column grid: the text block fills a star-sized
 * column and a collapsed "..." block sits in an auto-sized column. Text changes, size changes of
 * the control and size changes of the inner text block all call SetEllipseVisibility. That method
 * compares the control's width with the text's render size to decide whether to show the marker.
 * TextBlockStyle is copied onto both blocks so the marker matches the text's look.
 */
using System.Windows;
using System.Windows.Controls;
using Ixledor.Common.Wpf.CustomControls.Helpers.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls.SpecialControls
{
    public class EllipseLabelControl : UserControl
    {
        /// <summary>
        /// The changed callback, not the CLR setter, is what pushes text into the inner block when
        /// the value comes from a binding, style or XAML, since those skip the wrapper.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string),
            typeof(EllipseLabelControl), new FrameworkPropertyMetadata(OnTextChanged));

        public static readonly DependencyProperty TextBlockStyleProperty = DependencyProperty.Register(
            "TextBlockStyle", typeof(Style), typeof(EllipseLabelControl),
            new FrameworkPropertyMetadata(OnTextBlockStyleChanged));

        /// <summary>
        /// Holds the full text; its own SizeChanged is watched because its measured width changes
        /// with the text and style.
        /// </summary>
        private readonly IxledorTextBlock _textBlock;
        /// <summary>
        /// Fixed "..." marker; stays collapsed, and so takes no width in the auto column, until the
        /// text overflows.
        /// </summary>
        private readonly IxledorTextBlock _ellipseTextBlock;
        private readonly Grid _grid;

        public EllipseLabelControl()
        {
            _grid = new Grid();
            // The star column takes whatever width is left after the auto column, so the text is
            // clipped there while the marker keeps its natural width.
            _grid.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)});
            _grid.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Auto)});

            _textBlock = new IxledorTextBlock();
            _ellipseTextBlock = new IxledorTextBlock {Text = "...", Visibility = Visibility.Collapsed};
            _grid.Children.Add(_textBlock);
            _grid.Children.Add(_ellipseTextBlock);

            Grid.SetColumn(_textBlock, 0);
            Grid.SetColumn(_ellipseTextBlock, 1);
            // Makes the grid the UserControl's content.
            AddChild(_grid);

            SizeChanged += OnSizeChanged;
            _textBlock.SizeChanged += OnSizeChanged;
        }

        public string Text
        {
            get { return (string) GetValue(TextProperty); }
            set
            {
                SetValue(TextProperty, value);
                // Re-applies the text directly so the overflow check also runs when the property
                // is set through this wrapper.
                ApplyText(value);
            }
        }

        public Style TextBlockStyle
        {
            get { return (Style) GetValue(TextBlockStyleProperty); }
            set
            {
                SetValue(TextBlockStyleProperty, value);
                // Passes the value just stored; the style callback applies the same style again.
                ApplyTextBlockStyle(TextBlockStyle);
            }
        }

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (EllipseLabelControl) d;
            control.ApplyText((string) e.NewValue);
        }

        private static void OnTextBlockStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (EllipseLabelControl) d;
            control.ApplyTextBlockStyle((Style) e.NewValue);
        }

        private void ApplyText(string text)
        {
            _textBlock.Text = text;
            SetEllipseVisibility();
        }

        private void ApplyTextBlockStyle(Style style)
        {
            _ellipseTextBlock.Style = style;
            _textBlock.Style = style;
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            SetEllipseVisibility();
        }

        /// <summary>
        /// Recomputes the overflow state; it needs valid widths on both the control and the text
        /// block.
        /// </summary>
        private void SetEllipseVisibility()
        {
            // Skips the check when either width is not a number, leaving the marker and tooltip as
            // they were.
            if (double.IsNaN(ActualWidth) || double.IsNaN(_textBlock.ActualWidth))
            {
                return;
            }

            var renderSize = UIElementHelper.GetRenderSize(_textBlock);
            // Example: control 120 wide, text rendering 180 wide gives Visible; with the control
            // at 200 the marker is Collapsed.
            _ellipseTextBlock.Visibility =
                ActualWidth < renderSize.Width ? Visibility.Visible : Visibility.Collapsed;
            // The tooltip carries the full text only while it is truncated, and is cleared to null
            // otherwise.
            ToolTip = _ellipseTextBlock.Visibility == Visibility.Collapsed ? null : _textBlock.Text;
        }
    }
}
