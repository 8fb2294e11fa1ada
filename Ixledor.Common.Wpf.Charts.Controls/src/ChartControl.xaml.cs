/*
 * Draws a line or bar chart from a ChartData object onto a private Grid placed in row 1 of
 * MainGrid. Any change to Data, ChartType, DisplayValues or BaseLineValue, and any resize, goes
 * through Draw. Draw picks a line or bar drawing routine by ChartType, and that routine removes
 * every child shape and builds the chart again from scratch. Every drawing pass calls
 * Data.CalculateMetrics before DrawGrid and the layout properties read the row count, value range
 * and column count. All positions come from ActualWidth, ActualHeight and the margin constants, so
 * the chart tracks the control's current size.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Ixledor.Common.Wpf.Charts.BusinessObjects;
using Shapes = System.Windows.Shapes;
using Ixledor.Common.Wpf.CustomControls.Helpers.Visuals;

namespace Ixledor.Common.Wpf.Charts.Controls
{
	public partial class ChartControl
	{
		#region constructors

		public ChartControl()
		{
			// InitializeComponent has to run first so that MainGrid exists before the chart grid
			// is added to it.
			InitializeComponent();

			Background = new SolidColorBrush(Colors.White);

			SizeChanged += OnSizeChanged;

			_chartGrid = new Grid
			             {
				             Background = new SolidColorBrush(Colors.White)
			             };

			MainGrid.Children.Add(_chartGrid);
			Grid.SetRow(_chartGrid, 1);
		}

		#endregion

		#region dependency properties

		/// <summary>
		/// The change callback casts to ChartControl directly and redraws the whole chart.
		/// </summary>
		public static readonly DependencyProperty DataProperty = DependencyProperty.Register("Data", typeof(ChartData), typeof(ChartControl), new FrameworkPropertyMetadata(OnChartDataChanged));

		private static void OnChartDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((ChartControl) d).Draw();
		}

		public ChartData Data
		{
			// The getter is private, so only this class reads the chart data back.
			private get => (ChartData)GetValue(DataProperty);
			set
			{
				SetValue(DataProperty, value);
				// Each setter redraws immediately. The static change callbacks also redraw,
				// so one change can draw more than once.
				Draw();
			}
		}

		public static readonly DependencyProperty ChartTypeProperty = DependencyProperty.Register("ChartType", typeof(ChartStyle), typeof(ChartControl), new FrameworkPropertyMetadata(OnChartTypeChanged));

		/// <summary>
		/// Unlike the other callbacks, this one uses an as-cast and does nothing if the object is
		/// not a ChartControl.
		/// </summary>
		private static void OnChartTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var c = d as ChartControl;

			if (c == null)
				return;

			c.Draw();
		}

		public ChartStyle ChartType
		{
			private get => (ChartStyle)GetValue(ChartTypeProperty);
			set
			{
				SetValue(ChartTypeProperty, value);
				Draw();
			}
		}

		public static readonly DependencyProperty DisplayValuesProperty = DependencyProperty.Register("DisplayValues", typeof(bool), typeof(ChartControl), new FrameworkPropertyMetadata(OnDisplayValuesChanged));

		private static void OnDisplayValuesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((ChartControl) d).Draw();
		}

		private bool DisplayValues
		{
			get => (bool)GetValue(DisplayValuesProperty);
			set
			{
				SetValue(DisplayValuesProperty, value);
				Draw();
			}
		}

		public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(ChartControl), new FrameworkPropertyMetadata(OnHeaderChanged));

		/// <summary>
		/// A header change only updates the header text and does not redraw the chart.
		/// </summary>
		private static void OnHeaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((ChartControl) d).TxtHeader.Text = (string) e.NewValue;
		}

		public string Header
		{
			get => (string) GetValue(HeaderProperty);
			set
			{
				SetValue(HeaderProperty, value);
				TxtHeader.Text = value;
			}
		}

		/// <summary>
		/// A null value means no baseline arrow is drawn and no bar gets a red below-baseline
		/// marker.
		/// </summary>
		public static readonly DependencyProperty BaseLineValueProperty = DependencyProperty.Register("BaseLineValue", typeof(double?), typeof(ChartControl), new FrameworkPropertyMetadata(OnBaseLineChanged));

		private static void OnBaseLineChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((ChartControl) d).Draw();
		}

		public double? BaseLineValue
		{
			get => (double?)GetValue(BaseLineValueProperty);
			set
			{
				SetValue(BaseLineValueProperty, value);
				Draw();
			}
		}

		#endregion

		/// <summary>
		/// Every coordinate depends on ActualWidth and ActualHeight, so any resize rebuilds the
		/// chart.
		/// </summary>
		private void OnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
		{
			Draw();
		}

		#region drawing methods

		private void Draw()
		{
			// Any other ChartType value draws nothing. Clear is not called on that path, so the
			// previous shapes stay on screen.
			switch (ChartType)
			{
				case ChartStyle.Line:
					DrawLineChart();
					break;
				case ChartStyle.Bar:
					DrawBarChart();
					break;
			}
		}

		private void Clear()
		{
			_chartGrid.Children.Clear();
		}

		private void DrawLineChart()
		{
			Clear();

			if (Data == null)
				return;

			// This has to run before DrawGrid and before anything that reads NumberOfColumns,
			// NumberOfRows, HighValue or LowValue.
			Data.CalculateMetrics();

			// With a single column there is no spacing between points, so gap is 0.
			var gap = Data.NumberOfColumns > 1 ? WorkingWidth/(Data.NumberOfColumns - 1) : 0;

			DrawGrid();

			for (var c = 0; c < Data.Charts.Count; c++)
			{
				var polyline = new Shapes.Polyline
				                {
					                Stroke = new SolidColorBrush(ColourHelper.IntToColour(Data.Charts[c].Colour)),
					                StrokeThickness = LineStrokeThickness
				                };

				for (var i = 0; i < Data.Charts[c].Values.Count; i++)
				{
					var top = Data.GetValueTop(Data.Charts[c].Values[i].Value, WorkingHeight, ActualHeight,BottomMargin);
					// For example, with ActualWidth 465, WorkingWidth is 400. With 5 columns, gap
					// is 100, so the points sit at x = 35, 135, 235, 335 and 435.
					var left = ChartLeft + i * gap;
					polyline.Points.Add(new Point(left, top));

					// The marker's margin is shifted 4 pixels left and 4 pixels up from the data
					// point.
					CreateLineChartValuePoint(ColourHelper.IntToColour(Data.Charts[c].Colour), left - 4, top - 4);

					if (DisplayValues)
					{
						var txtValue = new TextBlock
						                {
											Margin = new Thickness(left - 8 , top - 28, 0, 0),
											Text = Data.Charts[c].Values[i].Value.ToString(CultureInfo.InvariantCulture)
						                };
						_chartGrid.Children.Add(txtValue);
					}

					// Only the first series adds column labels and vertical guide lines, so each
					// column is labelled once, at the x positions of the first series.
					if (c != 0)
						continue;

					var txtLabel = new TextBlock
					                {
						                Margin = new Thickness(left - 8, ChartBottom + 4, 0, 0),
						                Text = Data.Charts[c].Values[i].Label
					                };
					_chartGrid.Children.Add(txtLabel);

                    // The guide runs from 8 pixels below the first series' point down to
                    // ChartBottom, since TopMargin + WorkingHeight equals ChartBottom.
                    var line = new Shapes.Line
                    {
                        StrokeThickness = 0.2,
                        Stroke = Brushes.DarkGreen,
                        X1 = left, Y1 = top + 8,
                        X2 = left, Y2 = (TopMargin + WorkingHeight)
                    };
                    _chartGrid.Children.Add(line);
				}
				
				// A Grid renders later children on top. The polyline is added after its markers
				// and texts, so the line is drawn over them.
				_chartGrid.Children.Add(polyline);
			}

			if (BaseLineValue.HasValue)
			{
				// The baseline is added last, so it renders above every series.
				AddBaseLine(Data.GetValueTop(BaseLineValue.Value, WorkingHeight, ActualHeight,BottomMargin), WorkingWidth, ChartLeft, ChartRight, _chartGrid);
			}
		}

		private void CreateLineChartValuePoint(Color colour, double left, double top)
		{
			var ellipse = new Shapes.Ellipse
			               {
				               Fill = new SolidColorBrush(colour),
				               Margin = new Thickness(left, top, 0, 0),
				               Style = (Style) FindResource("LineChartValuePointStyle")
			               };
			_chartGrid.Children.Add(ellipse);
		}

		/// <summary>
		/// The horizontal line stops 10 pixels short of each end. A 10-by-10 triangle fills each
		/// gap and points outward. chartLeft + workingWidth equals chartRight, so both ends are
		/// symmetric.
		/// </summary>
		private void AddBaseLine(double top, double workingWidth, double chartLeft, double chartRight, Grid grid)
		{
			var line = new Shapes.Line
			            {
				            Stroke = new SolidColorBrush(Colors.Navy),
				            StrokeThickness = 0.5,
				            X1 = chartLeft + 10, Y1 = top,
				            X2 = chartLeft + workingWidth-10, Y2 = top
			            };
			grid.Children.Add(line);

			var leftArrow = new Shapes.Polygon
			                 {
				                 Fill = Brushes.Navy
			                 };

			leftArrow.Points.Add(new Point(chartLeft, top));
			leftArrow.Points.Add(new Point(chartLeft + 10, top-5));
			leftArrow.Points.Add(new Point(chartLeft + 10, top+5));

			grid.Children.Add(leftArrow);

			var rightArrow = new Shapes.Polygon
			                 {
				                 Fill = Brushes.Navy
			                 };

			rightArrow.Points.Add(new Point(chartRight - 10, top - 5));
			rightArrow.Points.Add(new Point(chartRight - 10, top + 5));
			rightArrow.Points.Add(new Point(chartRight, top));

			grid.Children.Add(rightArrow);
		}

		private void DrawBarChart()
		{
			Clear();

			if (Data == null)
				return;

			// Data must be non-null before this check, because BarWidth reads Data. BarWidth goes
			// negative when the gutters are wider than the working width. For example, 5 columns
			// give 4 gutters of 40, so any WorkingWidth under 160 is too narrow. In that case the
			// chart is left empty after Clear.
			if (BarWidth < 0)
				return;

			Data.CalculateMetrics();

			DrawGrid();

			for (var i = 0; i < Data.Charts.Count; i++)
			{
				var item = Data.Charts[i];

				for (var j = 0; j < item.Values.Count; j++)
				{
					var value = item.Values[j].Value;

					var left = GetBarLeft(i, j);

					var top = Data.GetValueTop(value, WorkingHeight, ActualHeight, BottomMargin);

					// The four filled points form a rectangle from the value's top down to
					// ChartBottom, inset 3 pixels on each side of the bar slot.
					var shape = new Shapes.Polyline
								{
									Fill = new SolidColorBrush(ColourHelper.IntToColour(item.Colour)),
								};

					shape.Points.Add(new Point(left + 3, top));
					shape.Points.Add(new Point(left + (BarWidth - 3), top));
					shape.Points.Add(new Point(left + (BarWidth - 3), ChartBottom));
					shape.Points.Add(new Point(left + 3, ChartBottom));

					_chartGrid.Children.Add(shape);
					// A value under the baseline gets a red stroke at the fixed y of 22, just
					// below TopMargin. The stroke sits at the top of the chart area, not at the
					// bar's own top.
					if (BaseLineValue != null && value < BaseLineValue)
					{
						var line = new Shapes.Line
						{
							X1 = left + 3,
							Y1 = 22,
							X2 = left + (BarWidth - 3),
							Y2 = 22,
							StrokeThickness = 2,
							Stroke = new SolidColorBrush(Colors.Red)
						};
						_chartGrid.Children.Add(line);
					}
					if (DisplayValues)
					{
						// The value is drawn in white, centred across the bar's width, starting 2
						// pixels below the bar's top.
						var txtValue = new TextBlock
						             {
							             Text = item.Values[j].Value.ToString(CultureInfo.InvariantCulture),
							             Margin = new Thickness(left, top + 2, 0, 0),
                                         TextAlignment = TextAlignment.Center,
                                         Width = BarWidth,
                                         HorizontalAlignment = HorizontalAlignment.Left,
                                         Background = new SolidColorBrush(Colors.Transparent),
                                         Foreground = new SolidColorBrush(Colors.White)
										 
						             };
						_chartGrid.Children.Add(txtValue);
					}

					if (i != 0)
						continue;

					// The label's width spans the whole group of bars for this column. The centred
					// text therefore sits under the group, not under the first bar alone.
					var label = new TextBlock
					            {
						            Text = item.Values[j].Label,
						            Margin = new Thickness(left, ChartBottom + 4, 0, 0),
                                    TextAlignment = TextAlignment.Center,
                                    Width = BarWidth * Data.NumberOfCharts,
                                    HorizontalAlignment = HorizontalAlignment.Left
					            };
					_chartGrid.Children.Add(label);
				}
			}

			if (BaseLineValue != null)
			{
				AddBaseLine(Data.GetValueTop(BaseLineValue.Value, WorkingHeight, ActualHeight, BottomMargin), WorkingWidth, ChartLeft, ChartRight, _chartGrid);
			}
		}

		private void DrawGrid()
		{
			// The loop runs from 0 to NumberOfRows inclusive, so it draws NumberOfRows + 1 lines.
			// With WorkingHeight 300 and 5 rows, the lines sit at y = 20, 80, 140, 200, 260 and
			// 320.
			var vGap = WorkingHeight / Data.NumberOfRows;
			var hGap = (Data.HighValue - Data.LowValue) / Data.NumberOfRows;

			for (var i = 0; i <= Data.NumberOfRows; i++)
			{
				var top = TopMargin + i * vGap;
				var line = new Shapes.Line
				            {
					            Style = (Style) FindResource("HorizontalChartLineStyle"), 
								X1 = ChartLeft, Y1 = top, 
								X2 = ChartRight, Y2 = top, 
								Visibility = Visibility.Visible
				            };

				// The top line (i = 0) is labelled HighValue - NegativeFactor, and the bottom line
				// is labelled LowValue - NegativeFactor.
				var value = Data.LowValue + (Data.NumberOfRows - i) * hGap-Data.NegativeFactor;

				var valueTextBlock = new TextBlock
				                      {
					                      Visibility = Visibility.Visible, 
										  Text = value.ToString(CultureInfo.InvariantCulture)
				                      };
				// Measuring with unlimited space gives the text's natural size. The label can then
				// be right-aligned 4 pixels left of ChartLeft and centred vertically on its line.
				valueTextBlock.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				var size = valueTextBlock.DesiredSize;

				valueTextBlock.Margin = new Thickness(ChartLeft - size.Width - 4, top - (size.Height / 2), 0, 0);

				_chartGrid.Children.Add(line);
				_chartGrid.Children.Add(valueTextBlock);
			}
		}

		/// <summary>
		/// Bars are laid out group by group, one group per column. The slot index valueIndex *
		/// NumberOfCharts + itemIndex counts the bars before this one, and one gutter is added per
		/// earlier column. For example, with 2 charts, BarWidth 30, valueIndex 1 and itemIndex 1,
		/// the result is 35 + 40 + 3 * 30 + 3 = 168.
		/// </summary>
		private double GetBarLeft(int itemIndex, int valueIndex)
		{
			var d = valueIndex * GroupGutterWidth;			
			return ChartLeft + d + (valueIndex * Data.NumberOfCharts + itemIndex) * BarWidth + 3;
		}

		#endregion

		#region private properties

		/// <summary>
		/// HeightMargin equals TopMargin + BottomMargin. ChartBottom therefore works out to
		/// ActualHeight - 80, which leaves 80 pixels for the column labels.
		/// </summary>
		private double WorkingHeight => (ActualHeight - HeightMargin);

		/// <summary>
		/// The 65 equals WidthMargin plus RightMargin, so ChartRight lands at ActualWidth - 30.
		/// </summary>
		private double WorkingWidth => (ActualWidth - 65);

		private double ChartLeft => WidthMargin;

		private double ChartRight => ChartLeft + WorkingWidth;

		private double ChartBottom => TopMargin + WorkingHeight;

		/// <summary>
		/// For example, with WorkingWidth 400, 3 columns and 2 charts, there are 2 gutters of 40.
		/// Each bar is then (400 - 80) / 6, about 53.3 pixels wide.
		/// </summary>
		private double BarWidth => (WorkingWidth - (GroupGutterCount * GroupGutterWidth)) / (Data.NumberOfColumns * Data.NumberOfCharts);

		private double GroupGutterCount => (Data.NumberOfColumns - 1);

		#endregion

		#region private fields

		/// <summary>
		/// This grid holds every chart shape. Clear empties it at the start of each drawing pass.
		/// </summary>
		private readonly Grid _chartGrid;

		#endregion

		#region constants

		//We know these values
		//relative to the size of the control

		private const double LeftMargin = 5;
		private const double BottomMargin = 80;
		private const double TopMargin = 20;
		private const double RightMargin = 30;
		private const double ValueLabelWidth = 30;
		private const double LineStrokeThickness = 2;
		/// <summary>
		/// This is the horizontal space between one column's group of bars and the next.
		/// </summary>
		private const double GroupGutterWidth = 40;
		private const double GutterWidth = 6;
		private const double EllipseWidth = 8;
		private const double EllipseHeight = 6;
		/// <summary>
		/// ChartLeft uses this value, so axis labels and the leftmost bars start from it.
		/// </summary>
		private const double WidthMargin=35;
		private const double HeightMargin=100;

		#endregion
	}
}
