/*
 * Shows a rating from 0 to 5 as five rectangles, lighting the first Value of them and fading each
 * block over a tenth of a second. Clicking a rectangle sets the rating from the digit in its name,
 * and arrow and Oem keys step or set it; both input paths do nothing while IsReadOnly is true. A
 * change through the CLR setter or through a binding ends in SetVisualValue, which repaints all
 * five blocks. Colours come from the OnColour1 to OnColour5 and OffColour resources and are held
 * in static brushes shared by every instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace Ixledor.Common.Wpf.CustomControls.Controls.SpecialControls
{
    /// <summary>
    /// Interaction logic for RatingControl.xaml
    /// </summary>
    public partial class RatingControl : UserControl
    {
        #region Public Properties

        /// <summary>
        /// The setter does not clamp. With 7, every block counts as on, but GetOnColour falls to
        /// its default, so all five animate to the off colour.
        /// </summary>
        public byte Value
        {
            get { return (byte)GetValue(ValueProperty); }
            set 
            { 
                SetValue(ValueProperty, value);
                SetVisualValue();
            }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Helper for setting up the dependency properties
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(byte), typeof(RatingControl),
            new FrameworkPropertyMetadata((byte)0, OnValueChanged) { BindsTwoWayByDefault = true, DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
        /// <summary>
        /// With empty metadata the default is false, so the control starts editable.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(RatingControl), new FrameworkPropertyMetadata());

        #endregion

        #region Construction

        public RatingControl()
        {
            InitializeComponent();
            // The array order gives block indexes 0 to 4, so with Value 2 only Value1 and Value2
            // light up.
            _ratings = new[] { Value1, Value2, Value3, Value4, Value5 };

            var onColour1 = (Color)FindResource("OnColour1");
            var onColour2 = (Color)FindResource("OnColour2");
            var onColour3 = (Color)FindResource("OnColour3");
            var onColour4 = (Color)FindResource("OnColour4");
            var onColour5 = (Color)FindResource("OnColour5");
            var offColour = (Color)FindResource("OffColour");

            // The brushes are static, so only the first instance built reads its resource colours
            // into them, and later instances reuse those colours.
            if (_onColourBrush1 == null)
            {
                _onColourBrush1 = new SolidColorBrush(onColour1);
                _onColourBrush2 = new SolidColorBrush(onColour2);
                _onColourBrush3 = new SolidColorBrush(onColour3);
                _onColourBrush4 = new SolidColorBrush(onColour4);
                _onColourBrush5 = new SolidColorBrush(onColour5);
                _offColourBrush = new SolidColorBrush(offColour);
            }
            // Setup onclick handlers
            Value1.PreviewMouseDown += Value1OnPreviewMouseDown;
            Value2.PreviewMouseDown += Value1OnPreviewMouseDown;
            Value3.PreviewMouseDown += Value1OnPreviewMouseDown;
            Value4.PreviewMouseDown += Value1OnPreviewMouseDown;
            Value5.PreviewMouseDown += Value1OnPreviewMouseDown;

            // Set initial colours
            Value1.Fill = new SolidColorBrush(offColour);
            Value2.Fill = new SolidColorBrush(offColour);
            Value3.Fill = new SolidColorBrush(offColour);
            Value4.Fill = new SolidColorBrush(offColour);
            Value5.Fill = new SolidColorBrush(offColour);

            SetVisualValue();

            PreviewKeyDown += OnPreviewKeyDownEvent;
            // Without focus the control gets no keyboard input, and PreviewKeyDown never fires.
            Focusable = true;
        }
        #endregion

        #region Private methods

        private void Value1OnPreviewMouseDown(object sender, MouseButtonEventArgs args)
        {
            if (IsReadOnly)
            {
                return;
            }
            // Determine which object was clicked, by name
            var rectangle = (FrameworkElement)sender;
            var name = rectangle.Name;
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            // The sixth character is taken as the digit, so "Value3" gives 3. A shorter name makes
            // Substring throw, and a non-digit makes byte.Parse throw.
            var valueStr = name.Substring(5, 1); // Value*
            var value = byte.Parse(valueStr);
            // Clicking the first block while the rating is already 1 clears it to 0, the only way
            // to reach 0 by mouse.
            if (value == 1 && Value == 1)
            {
                Value = 0;
                return;
            }

            Value = value;
        }

        /// <summary>
        /// Bindings and styles set the property without going through the CLR setter, so this
        /// repaints the blocks itself; the setter's SetValue would replace a one-way binding.
        /// </summary>
        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RatingControl)d).SetVisualValue();
        }

        private void OnPreviewKeyDownEvent(object sender, KeyEventArgs e)
        {
            if (IsReadOnly)
            {
                return;
            }
            switch (e.Key)
            {
                case Key.Right:
                    // The cast is needed because Value + 1 is an int. The result stays in the
                    // range 0 to 5.
                    Value = (byte)(Value < 5 ? Value + 1 : Value);
                    break;

                case Key.Left:
                    Value = (byte)(Value > 0 ? Value - 1 : Value);
                    break;

                case Key.Oem1:
                    Value = 1;
                    break;

                case Key.Oem2:
                    Value = 2;
                    break;

                case Key.Oem3:
                    Value = 3;
                    break;

                case Key.Oem4:
                    Value = 4;
                    break;

                case Key.Oem5:
                    Value = 5;
                    break;
            }
        }

        /// <summary>
        /// Applies the same 0 to 5 stepping as the arrow cases in OnPreviewKeyDownEvent, but marks
        /// the key handled so it goes no further.
        /// </summary>
        private void UIElement_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (IsReadOnly)
            {
                return;
            }
            // Increment or decrement value, keeping it between 0 and 5
            if (e.Key == Key.Right)
            {
                if (Value < 5)
                {
                    Value++;
                }
                e.Handled = true;
            }
            else if (e.Key == Key.Left)
            {
                if (Value >= 1)
                {
                    Value--;
                }
                e.Handled = true;
            }
        }

        

        /// <summary>
        /// Block i is on when i &lt; Value, so Value 0 turns every block off.
        /// </summary>
        private void SetVisualValue()
        {
            for (var i = 0; i < 5; i++)
            {
                SetColour(_ratings[i], i < Value);
            }
        }

        /// <summary>
        /// An on block fades from the off colour to the current on colour, and an off block fades
        /// the other way. The on colour depends on the whole rating, not the block, so at 3 all
        /// three lit blocks use OnColour3.
        /// </summary>
        private void SetColour(Rectangle control, bool isOn)
        {
            var red = isOn ? _offColourBrush.Color : GetOnColour();
            var blue = isOn ? GetOnColour() : _offColourBrush.Color;
            var animation = new ColorAnimation(red, blue, TimeSpan.FromSeconds(.1));

            var storyBoard = new Storyboard();
            Storyboard.SetTarget(animation, control);
            // The path targets the rectangle's own Fill brush set in the constructor.
            Storyboard.SetTargetProperty(animation, new PropertyPath("Fill.Color"));
            storyBoard.Children.Add(animation);
            storyBoard.Begin();
        }

        /// <summary>
        /// Maps the rating to its resource colour. Values 0 and anything above 5 fall to the off
        /// colour.
        /// </summary>
        private Color GetOnColour()
        {
            switch (Value)
            {
                case 1:
                    return _onColourBrush1.Color;

                case 2:
                    return _onColourBrush2.Color;

                case 3:
                    return _onColourBrush3.Color;

                case 4:
                    return _onColourBrush4.Color;

                case 5:
                    return _onColourBrush5.Color;

                default:
                    return _offColourBrush.Color;
            }
        }

        #endregion

        #region Private variables

        /// <summary>
        /// Shared by all instances and filled once, in the first constructor call.
        /// </summary>
        private static SolidColorBrush _onColourBrush1, _onColourBrush2, _onColourBrush3, _onColourBrush4, _onColourBrush5;
        private static SolidColorBrush _offColourBrush;
        private Rectangle[] _ratings;
        private readonly bool[] _values = new bool[5];

        #endregion
    }
}
