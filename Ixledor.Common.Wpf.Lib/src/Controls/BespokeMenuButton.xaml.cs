/*
 * A menu button that restyles its caption label between selected and unselected looks as IsActive
 * changes, and runs its bound Command when pressed. IsActive changes from code, bindings or XAML
 * reach SetCaptionStyle through the change callback, and the CLR setter also calls it directly.
 * Presses are caught on the tunnelling PreviewMouseDown event, so any mouse button triggers the
 * command before child elements see it.
 */
using System.Windows;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.Lib.Controls
{
    /// <summary>
    /// Interaction logic for BespokeMenuButton.xaml
    /// </summary>
    public partial class BespokeMenuButton
    {
        #region Command

        /// <summary>
        /// Default metadata leaves Command null, so presses do nothing until one is set.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand),
                typeof(BespokeMenuButton), new FrameworkPropertyMetadata());

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        #endregion

        #region IsActive

        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register(nameof(IsActive), typeof(bool),
                typeof(BespokeMenuButton), new FrameworkPropertyMetadata(OnIsActiveChanged));

        /// <summary>
        /// Bindings and XAML skip the CLR setter, so this restyles the caption directly;
        /// setting the same value again raises no further change.
        /// </summary>
        private static void OnIsActiveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((BespokeMenuButton)d).SetCaptionStyle((bool)e.NewValue);
        }

        public bool IsActive
        {
            get => (bool)GetValue(IsActiveProperty);
            set
            {
                SetValue(IsActiveProperty, value);
                // A changed value restyles twice, here and in the callback.
                SetCaptionStyle(value);
            }
        }

        private void SetCaptionStyle(bool isActive)
        {
            if (isActive)
            {
                LblCaption.Style = (Style)FindResource("LabelPrimaryMenuSelectedStyle");
            }
            else
            {
                LblCaption.Style = (Style)FindResource("LabelPrimaryMenuStyle");
            }
        }

        #endregion

        public BespokeMenuButton()
        {
            InitializeComponent();
            PreviewMouseDown += ItemClicked;
        }

        private void ItemClicked(object sender, MouseButtonEventArgs e)
        {
            // CanExecute is asked with null but Execute receives this button, so a
            // parameter-dependent command sees different arguments.
            if (Command != null && Command.CanExecute(null))
            {
                Command.Execute(this);
            }
        }
    }
}
