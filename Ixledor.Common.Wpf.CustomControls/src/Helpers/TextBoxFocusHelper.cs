/*
 * Adds an attached property that makes a TextBox select all of its text each time it gains focus.
 * The property change callback wires up the GotFocus handler, and the Get and Set accessors are
 * the ones XAML uses.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Helpers
{
    public static class TextBoxFocusHelper
    {
        #region Fields

        /// <summary>
        /// Defaults to false, so the behaviour applies only where the property is set to true.
        /// </summary>
        public static readonly DependencyProperty IsSelectOnFocusProperty = DependencyProperty.RegisterAttached(
            "IsSelectOnFocus", typeof(bool), typeof(TextBoxFocusHelper),
            new UIPropertyMetadata(false, OnIsSelectOnFocusPropertyChanged));
        #endregion

        #region Private Methods

        private static void OnIsSelectOnFocusPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBox textBox = d as TextBox;

            // Non-TextBox targets and a false value attach nothing.
            if (textBox == null || (bool)e.NewValue == false)
            {
                return;
            }
            textBox.GotFocus += (_, __) =>
            {
                // An empty box skips SelectAll.
                if (textBox.Text.Length > 0)
                {
                    textBox.SelectAll();
                }
            };
        }
        #endregion

        #region Public Methods

        public static bool GetIsSelectOnFocus(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsSelectOnFocusProperty);
        }

        public static void SetIsSelectOnFocus(DependencyObject obj, bool value)
        {
            obj.SetValue(IsSelectOnFocusProperty, value);
        }
        #endregion
    }
}
