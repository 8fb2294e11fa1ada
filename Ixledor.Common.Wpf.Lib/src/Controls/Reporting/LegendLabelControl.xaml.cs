/*
 * Shows a legend entry made of a text label and an optional coloured shape indicator (a circle, a
 * square or a right-pointing triangle, each small or large) drawn into GrdMain. Each dependency
 * property's change callback passes the new value through its CLR setter, and the setters that
 * have side effects push the value onto child elements such as TxtLabel or the indicator shape.
 * Changing IndicatorType rebuilds the shape through DrawIndicator, which then reapplies Colour and
 * IndicatorToolTip, so both settings survive a type change. _indicatorControl is the one piece of
 * shared state, and SetColour relies on it having been built for the current IndicatorType.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using Ixledor.Common.Wpf.Resources.ResourceKeys;

namespace Ixledor.Common.Wpf.Lib.Controls.Reporting
{
    /// <summary>
    /// Interaction logic for LegendLabelControl.xaml
    /// </summary>
    public partial class LegendLabelControl : UserControl
    {
        /// <summary>
        /// The shape currently in GrdMain, or null when IndicatorType matches none of the shape
        /// cases. DrawIndicator is the only code that creates or replaces it, which keeps it in
        /// step with IndicatorType.
        /// </summary>
        private FrameworkElement _indicatorControl;

        public LegendLabelControl()
        {
            // GrdMain and TxtLabel come from the XAML, so they must exist before DrawIndicator
            // adds a shape.
            InitializeComponent();

            // Draws the indicator for the default IndicatorType straight away, so a control whose
            // IndicatorType is never set still gets the matching shape.
            DrawIndicator();
        }

        #region Dependency Properties and Callbacks

        // COLOUR -------------------------------------------------------------------

        public static readonly DependencyProperty ColourProperty = DependencyProperty.Register("Colour", typeof (SolidColorBrush), typeof (LegendLabelControl), new FrameworkPropertyMetadata(OnColourChanged) { DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged});
        public SolidColorBrush Colour
        {
            get { return (SolidColorBrush)GetValue(ColourProperty); }
            set
            {
                // SetCurrentValue changes the value but keeps any binding on the property in
                // place. When OnColourChanged calls this setter with the value already held, no
                // second change is raised, so the chain stops here.
                SetCurrentValue(ColourProperty, value);
                // This is the step that repaints the shape. A brush set before any shape exists is
                // kept in Colour and applied by DrawIndicator later.
                SetColour(value);
            }
        }


        /// <summary>
        /// Sends every change, whether from a binding, a style or XAML, through the CLR setter so
        /// that the indicator fill follows the property.
        /// </summary>
        private static void OnColourChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((LegendLabelControl)d).Colour = (SolidColorBrush)e.NewValue;
        }


        // SOURCE COLOUR ------------------------------------------------------------

        /// <summary>
        /// For use if an ImageSource is not being used in the 'Source' property. Defaults to a light blue.
        /// </summary>
        public static readonly DependencyProperty SourceColourProperty = DependencyProperty.Register("SourceColour", typeof (SolidColorBrush), typeof (LegendLabelControl), new FrameworkPropertyMetadata(new SolidColorBrush(IxledorColour.GetColourFromUInt32(0x6784FF)), OnSourceColourChanged) { DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

        /// <summary>
        /// For use if an ImageSource is not being used in the 'Source' property. Defaults to a light blue.
        /// </summary>
        public SolidColorBrush SourceColour
        {
            get { return (SolidColorBrush)GetValue(SourceColourProperty); }
            // Only stores the value. Unlike Colour, no child element is updated from this property
            // here.
            set { SetCurrentValue(SourceColourProperty, value); }
        }

        private static void OnSourceColourChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            ((LegendLabelControl)depObj).SourceColour = (SolidColorBrush)args.NewValue;
        }


        // TEXT ---------------------------------------------------------------------

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof (string), typeof (LegendLabelControl), new FrameworkPropertyMetadata(OnTextChanged) { DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                SetCurrentValue(TextProperty, value);
                // Copies the value into TxtLabel, the text part of the legend entry.
                TxtLabel.Text = value;
            }
        }

        /// <summary>
        /// Follows the same pattern as Colour: the callback calls the setter, and the setter copies
        /// the value into TxtLabel.
        /// </summary>
        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((LegendLabelControl)d).Text = (string)e.NewValue;
        }

        // TEXT TOOLTIP -------------------------------------------------------------

        public static readonly DependencyProperty TextToolTipProperty = DependencyProperty.Register("TextToolTip", typeof (string), typeof (LegendLabelControl), new FrameworkPropertyMetadata(OnTextToolTipChanged) { DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
        public string TextToolTip
        {
            get { return (string)GetValue(TextToolTipProperty); }
            set
            {
                SetCurrentValue(TextToolTipProperty, value);
                // This tooltip sits on TxtLabel only. The indicator shape takes its tooltip from
                // IndicatorToolTip instead.
                TxtLabel.ToolTip = value;
            }
        }

        private static void OnTextToolTipChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            ((LegendLabelControl)depObj).TextToolTip = (string)args.NewValue;
        }

        // SOURCE TOOLTIP -----------------------------------------------------------

        /// <summary>
        /// For use when SourceColour is being used (ie. no ImageSource).
        /// </summary>
        public static readonly DependencyProperty SourceToolTipProperty = DependencyProperty.Register("SourceToolTip", typeof(string), typeof(LegendLabelControl), new FrameworkPropertyMetadata(OnSourceToolTipChanged) { DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

        /// <summary>
        /// For use when SourceColour is being used (ie. no ImageSource).
        /// </summary>
        public string SourceToolTip
        {
            get { return (string)GetValue(SourceToolTipProperty); }
            set { SetCurrentValue(SourceToolTipProperty, value); }
        }

        /// <summary>
        /// The value is only stored. No element in this class shows SourceToolTip.
        /// </summary>
        private static void OnSourceToolTipChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            ((LegendLabelControl)depObj).SourceToolTip = (string)args.NewValue;
        }


        // INDICATOR TOOLTIP --------------------------------------------------------

        /// <summary>
        /// For use when LegendLabelIndicatorType is not 'None'.
        /// </summary>
        public static readonly DependencyProperty IndicatorToolTipProperty = DependencyProperty.Register("IndicatorToolTip", typeof(string), typeof(LegendLabelControl), new FrameworkPropertyMetadata(OnIndicatorToolTipChanged) { DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

        /// <summary>
        /// For use when LegendLabelIndicatorType is not 'None'.
        /// </summary>
        public string IndicatorToolTip
        {
            get { return (string)GetValue(IndicatorToolTipProperty); }
            set
            {
                SetCurrentValue(IndicatorToolTipProperty, value);
                // No shape exists while IndicatorType has no matching case. The value is still
                // stored, and DrawIndicator copies it onto the next shape it creates.
                if (_indicatorControl != null)
                {
                    _indicatorControl.ToolTip = value;
                }
            }
        }

        private static void OnIndicatorToolTipChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            ((LegendLabelControl)depObj).IndicatorToolTip = (string)args.NewValue;
        }


        // LABEL STYLE --------------------------------------------------------------

        public static readonly DependencyProperty LabelStyleProperty = DependencyProperty.Register("LabelStyle", typeof (Style), typeof (LegendLabelControl), new FrameworkPropertyMetadata(OnLabelStyleChanged) { DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
        public Style LabelStyle
        {
            get { return (Style)GetValue(LabelStyleProperty); }
            set
            {
                SetCurrentValue(LabelStyleProperty, value);
                // Applies to TxtLabel only, so the style changes the text and leaves the indicator
                // shape as it is.
                TxtLabel.Style = value;
            }
        }

        private static void OnLabelStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((LegendLabelControl)d).LabelStyle = (Style)e.NewValue;
        }


        // INDICATOR TYPE ------------------------------------------------------------

        public static readonly DependencyProperty IndicatorTypeProperty = DependencyProperty.Register("IndicatorType", typeof (LegendLabelIndicatorType), typeof (LegendLabelControl), new FrameworkPropertyMetadata(OnIndicatorTypeChanged) { DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
        public LegendLabelIndicatorType IndicatorType
        {
            get { return (LegendLabelIndicatorType)GetValue(IndicatorTypeProperty); }
            set
            {
                // The new value must be stored before DrawIndicator runs, because DrawIndicator
                // and SetColour both read IndicatorType to choose, size and fill the shape.
                SetCurrentValue(IndicatorTypeProperty, value);
                DrawIndicator();
            }
        }


        /// <summary>
        /// Any change reaches the setter and so triggers a full redraw. Setting the same value
        /// again raises no callback, so the current shape is kept.
        /// </summary>
        private static void OnIndicatorTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((LegendLabelControl)d).IndicatorType = (LegendLabelIndicatorType)e.NewValue;
        }


        // IMAGE SOURCE --------------------------------------------------------------

        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof (ImageSource), typeof (LegendLabelControl), new FrameworkPropertyMetadata(OnSourceChanged) { DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set
            {
                // Only stores the image. No element in this class is updated from it.
                SetCurrentValue(SourceProperty, value);
            }
        }

        private static void OnSourceChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            ((LegendLabelControl)depObj).Source = (ImageSource)args.NewValue;
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Sets the Colour of the current IndicatorType to the specified value. Has no effect if the IndicatorType is 'None'.
        /// </summary>
        /// <param name="value"></param>
        private void SetColour(SolidColorBrush value)
        {
            // There is nothing to paint when no shape exists. The brush stays in Colour until
            // DrawIndicator creates a shape and calls this method again.
            if (_indicatorControl == null)
            {
                return;
            }

            // Each cast matches the shape class that DrawIndicator builds for the same
            // IndicatorType; for example, SmallSquare and LargeSquare both yield a Rectangle. A
            // type not listed here falls through and changes nothing.
            switch (IndicatorType)
            {
                case LegendLabelIndicatorType.SmallCircle:
                case LegendLabelIndicatorType.LargeCircle:
                    ((System.Windows.Shapes.Ellipse)_indicatorControl).Fill = value;
                    break;
                case LegendLabelIndicatorType.SmallSquare:
                case LegendLabelIndicatorType.LargeSquare:
                    ((System.Windows.Shapes.Rectangle)_indicatorControl).Fill = value;
                    break;
                case LegendLabelIndicatorType.SmallTriangle:
                case LegendLabelIndicatorType.LargeTriangle:
                    ((System.Windows.Shapes.Polygon)_indicatorControl).Fill = value;
                    break;
            }
       }


        /// <summary>
        /// Draws the indicator of the current LegendLabelIndicatorType. If type is 'None', nothing will be drawn.
        /// </summary>
        private void DrawIndicator()
        {
            // Remove existing indicator
            if (_indicatorControl != null)
            {
                // The old shape is removed first so that a type change leaves exactly one
                // indicator in the grid. If the new type has no shape, the field stays null.
                GrdMain.Children.Remove(_indicatorControl);
                _indicatorControl = null;
            }

            // Create new indicator
            switch (IndicatorType)
            {
                // The small and large variants share a shape class. They differ only in the size
                // and, for triangles, the points set below.
                case LegendLabelIndicatorType.SmallCircle:
                case LegendLabelIndicatorType.LargeCircle:
                {
                    _indicatorControl = new System.Windows.Shapes.Ellipse()
                    {
                        HorizontalAlignment = HorizontalAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center,
                        Margin = new Thickness(0, 0, 0, 0)
                    };
                }
                break;
                case LegendLabelIndicatorType.SmallSquare:
                case LegendLabelIndicatorType.LargeSquare:
                {
                    _indicatorControl = new System.Windows.Shapes.Rectangle()
                    {
                        HorizontalAlignment = HorizontalAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center,
                        Margin = new Thickness(0, 2, 0, 0)
                    };
                }
                break;
                case LegendLabelIndicatorType.SmallTriangle:
                case LegendLabelIndicatorType.LargeTriangle:
                {
                    _indicatorControl = new System.Windows.Shapes.Polygon()
                    {
                        HorizontalAlignment = HorizontalAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center,
                        Margin = new Thickness(0, 2, 0, 0)
                    };
                }
                break;
            }

            if (_indicatorControl != null)
            {
                // Overwrites the margins set in the initializers above, so every shape ends up
                // with 1 unit of space on top and 4 on its right, between it and whatever follows.
                _indicatorControl.Margin = new Thickness(0, 1, 4, 0);

                // The size is chosen here. For example, LargeSquare gives a 16 by 16 Rectangle,
                // and SmallSquare falls to the else branch and gives an 8 by 8 one.
                if (IndicatorType == LegendLabelIndicatorType.LargeCircle
                    || IndicatorType == LegendLabelIndicatorType.LargeSquare
                    || IndicatorType == LegendLabelIndicatorType.LargeTriangle)
                {
                    // Ellipse and Rectangle stretch to fill this box, so the width and height
                    // alone set their size.
                    _indicatorControl.Width = 16;
                    _indicatorControl.Height = 16;

                    // Shape-specific changes
                    if (IndicatorType == LegendLabelIndicatorType.LargeTriangle) // point right
                    {
                        // The left edge runs from (0,0) down to (0,16), and the tip at (16,8) sits
                        // halfway down the right side, so the triangle points right and fills the
                        // 16 by 16 box.
                        List<Point> points = new List<Point>()
                        {
                            new Point(0, 0),
                            new Point(16, 8),
                            new Point(0, 16)
                        };
                        ((System.Windows.Shapes.Polygon)_indicatorControl).Points = new PointCollection(points);
                    }
                }
                else
                {
                    // Small shapes are half the large size in each direction.
                    _indicatorControl.Width = 8;
                    _indicatorControl.Height = 8;

                    // Shape-specific changes
                    if (IndicatorType == LegendLabelIndicatorType.SmallTriangle) // point right
                    {
                        // The same outline scaled by one half: the tip moves to (8,4), halfway
                        // down the 8 by 8 box.
                        List<Point> points = new List<Point>()
                        {
                            new Point(0,0),
                            new Point(8,4),
                            new Point(0,8)
                        };
                        ((System.Windows.Shapes.Polygon)_indicatorControl).Points = new PointCollection(points);
                    }
                }
            
            }
            
            // Add indicator ontop of legend label
            if (_indicatorControl != null)
            {
                // The new shape goes in the grid's first row and column. Its tooltip is copied
                // from IndicatorToolTip because a freshly built shape has none, and the SetColour
                // call that follows gives it its fill.
                GrdMain.Children.Add(_indicatorControl);
                Grid.SetColumn(_indicatorControl, 0);
                Grid.SetRow(_indicatorControl, 0);
                _indicatorControl.ToolTip = IndicatorToolTip;
            }

            // Update colour
            SetColour(Colour);
        }

        #endregion
    }
}
