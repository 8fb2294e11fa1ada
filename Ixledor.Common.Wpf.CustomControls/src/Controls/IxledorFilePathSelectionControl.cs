/*
 * Provides a WPF control for choosing a file or folder path, with a label, an editable path box, a
 * clear button and a browse button in one grid row. Edits reach the rest of the control through
 * the text box's TextChanged handler. It checks whether the path exists on disk for the current
 * SelectionType, colours the text and copies it into the two-way FileName property. The browse and
 * clear buttons only write to the text box, so they reuse that same path. Changes to FileName go
 * the other way, writing the text with the handler detached. Build must run first, because the
 * setters and callbacks use the child controls it creates.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Microsoft.Win32;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public class IxledorFilePathSelectionControl : UserControl
    {
        /// <summary>
        /// Seeds both dialogs: OpenFileDialog.InitialDirectory for files and
        /// FolderBrowserDialog.SelectedPath for directories.
        /// </summary>
        public static readonly DependencyProperty InitialDirectoryProperty = DependencyProperty.Register(
           "InitialDirectory",
           typeof(string),
           typeof(IxledorFilePathSelectionControl),
           new FrameworkPropertyMetadata());

        public static readonly DependencyProperty DefaultExtensionProperty = DependencyProperty.Register(
           "DefaultExtension",
           typeof(string),
           typeof(IxledorFilePathSelectionControl),
           new FrameworkPropertyMetadata());

        /// <summary>
        /// Passed unchanged to OpenFileDialog.Filter, so it applies only when SelectionType is
        /// File.
        /// </summary>
        public static readonly DependencyProperty FilterProperty = DependencyProperty.Register(
           "Filter",
           typeof(string),
           typeof(IxledorFilePathSelectionControl),
           new FrameworkPropertyMetadata());

        /// <summary>
        /// Binds two-way by default, so text typed into the box reaches a bound source without
        /// setting Mode=TwoWay; the callback copies outside changes into the text box.
        /// </summary>
        public static readonly DependencyProperty FileNameProperty = DependencyProperty.Register(
            "FileName",
            typeof(string),
            typeof(IxledorFilePathSelectionControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnFileNameChanged));

        /// <summary>
        /// Defaults to false and is assigned only inside TxtFileNameOnTextChanged within this
        /// class.
        /// </summary>
        public static readonly DependencyProperty IsValidFileNameProperty = DependencyProperty.Register(
            "IsValidFileName",
            typeof(bool),
            typeof(IxledorFilePathSelectionControl),
            new FrameworkPropertyMetadata());

        public static readonly DependencyProperty SelectionTypeProperty = DependencyProperty.Register(
            "SelectionType",
            typeof(PathType),
            typeof(IxledorFilePathSelectionControl),
            new FrameworkPropertyMetadata(SelectionTypeChanged));

        /// <summary>
        /// The default is false, so the label starts collapsed until ShowLabel is set to true.
        /// </summary>
        public static readonly DependencyProperty ShowLabelProperty = DependencyProperty.Register(
            "ShowLabel",
            typeof(bool),
            typeof(IxledorFilePathSelectionControl),
            new FrameworkPropertyMetadata(OnShowLabelChanged));

        /// <summary>
        /// True is given both as the constructor default and as DefaultValue; the source is updated
        /// as soon as the value changes.
        /// </summary>
        public static readonly DependencyProperty ShowClearProperty = DependencyProperty.Register(
            "ShowClear",
            typeof(bool),
            typeof(IxledorFilePathSelectionControl),
            new FrameworkPropertyMetadata(true, OnShowClearChanged)
            {
                BindsTwoWayByDefault = true,
                DefaultValue = true,
                DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });

        private Grid _mainGrid;
        private IxledorTextBox _filePathText;
        private IxledorTextBlock _labelText;
        private IxledorButton _clearButton;
        private IxledorButton _selectButton;

        /// <summary>
        /// Red marks text that names no existing file or directory for the current mode, and navy
        /// marks text that does.
        /// </summary>
        private readonly SolidColorBrush _invalidFilNameForeColour = new SolidColorBrush(Colors.Red);
        private readonly SolidColorBrush _validFilNameForeColour = new SolidColorBrush(Colors.Navy);

        public IxledorFilePathSelectionControl()
        {
            Build();
        }

        public string FileName
        {
            get
            {
                return (string)GetValue(FileNameProperty);
            }

            set
            {
                // The handler is detached while the text is written so the change does not
                // re-enter TxtFileNameOnTextChanged and assign FileName again.
                SetValue(FileNameProperty, value);
                _filePathText.TextChanged -= FilePathTextOnTextChanged;
                _filePathText.Text = value;
                _filePathText.TextChanged += FilePathTextOnTextChanged;
            }
        }

        public bool IsValidFileName
        {
            get
            {
                return (bool)GetValue(IsValidFileNameProperty);
            }

            private set
            {
                SetValue(IsValidFileNameProperty, value);
            }
        }

        public string Filter
        {
            get
            {
                return (string)GetValue(FilterProperty);
            }

            set
            {
                SetValue(FilterProperty, value);
            }
        }

        public string DefaultExtension
        {
            get
            {
                return (string)GetValue(DefaultExtensionProperty);
            }

            set
            {
                SetValue(DefaultExtensionProperty, value);
            }
        }

        public string InitialDirectory
        {
            get
            {
                return (string)GetValue(InitialDirectoryProperty);
            }

            set
            {
                SetValue(InitialDirectoryProperty, value);
            }
        }

        public PathType SelectionType
        {
            get => (PathType)GetValue(SelectionTypeProperty);
            // The label is refreshed here by UpdateLabel, which writes "File" or "Directory" back;
            // it also runs in Build and when ShowLabel is set.
            set
            {
                SetValue(SelectionTypeProperty, value);
                UpdateLabel();
            }
        }

        public bool ShowLabel
        {
            get => (bool)GetValue(ShowLabelProperty);
            set
            {
                SetValue(ShowLabelProperty, value);
                UpdateLabel();
            }
        }

        public bool ShowClear
        {
            get => (bool)GetValue(ShowClearProperty);
            set
            {
                SetValue(ShowClearProperty, value);
                UpdateClearButton();
            }
        }

        /// <summary>
        /// Bindings and XAML set dependency properties through SetValue and skip the CLR setters.
        /// Each callback below runs the side effects of its CLR setter, such as syncing the text
        /// box, label and clear button. OnFileNameChanged sends the new value back through the
        /// setter; the repeated SetValue has an equal value, so no second change is raised. The
        /// rest avoid SetValue so that a one-way binding on the property is kept. Properties whose
        /// setter only stores the value need no callback.
        /// </summary>
        private static void OnFileNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((IxledorFilePathSelectionControl)d).FileName = (string)e.NewValue;
        }

        private static void SelectionTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((IxledorFilePathSelectionControl)d).UpdateLabel();
        }

        private static void OnShowLabelChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            ((IxledorFilePathSelectionControl)depObj).UpdateLabel();
        }

        private static void OnShowClearChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            ((IxledorFilePathSelectionControl)depObj).UpdateClearButton();
        }


        /// <summary>
        /// Recomputes validity from the text, stores the text in FileName and recolours it. For
        /// example, a path naming an existing folder is invalid in File mode and valid in Directory
        /// mode. Empty text is invalid in both modes. If SelectionType matches neither case,
        /// IsValidFileName keeps its previous value.
        /// </summary>
        private void TxtFileNameOnTextChanged(object sender, TextChangedEventArgs textChangedEventArgs)
        {
            switch (SelectionType)
            {
                case PathType.File:
                    IsValidFileName = !string.IsNullOrEmpty(_filePathText.Text) && System.IO.File.Exists(_filePathText.Text);
                    break;
                case PathType.Directory:
                    IsValidFileName = !string.IsNullOrEmpty(_filePathText.Text) && System.IO.Directory.Exists(_filePathText.Text);
                    break;
            }

            // Going through the setter updates the dependency property, so a two-way binding sees
            // each keystroke; the setter's write back to the text box runs with this handler
            // detached.
            FileName = _filePathText.Text;
            _filePathText.Foreground = IsValidFileName ? _validFilNameForeColour : _invalidFilNameForeColour;
        }

        private void ClearFileNameAction(object sender, RoutedEventArgs e)
        {
            // Clearing raises TextChanged, so FileName becomes an empty string and IsValidFileName
            // becomes false.
            _filePathText.Clear();
        }

        private void OpenAction(object sender, RoutedEventArgs e)
        {
            // Nothing opens when SelectionType matches neither case.
            switch (SelectionType)
            {
                case PathType.File:
                    SelectFile();
                    break;
                case PathType.Directory:
                    SelectDirectory();
                    break;
            }
        }

        private void SelectDirectory()
        {
            // Uses the Windows Forms folder dialog; InitialDirectory becomes the preselected
            // folder.
            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.SelectedPath = InitialDirectory;
            // Only OK writes the path; on cancel the text and FileName stay as they were.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _filePathText.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// The current FileName seeds the dialog. On OK the result is written to the text box, and
        /// its TextChanged handler validates it and carries it into FileName. On cancel nothing changes.
        /// </summary>
        private void SelectFile()
        {
            var ofd = new OpenFileDialog();
            ofd.InitialDirectory = InitialDirectory;
            ofd.Filter = Filter;
            ofd.FileName = FileName;
            ofd.DefaultExt = DefaultExtension;

            // ShowDialog returns a nullable bool, so only true counts; false or null leaves the
            // text unchanged.
            if (ofd.ShowDialog() == true)
            {
                _filePathText.Text = ofd.FileName;

            }
        }

        private void UpdateLabel()
        {
            // When the label is hidden, its text is not refreshed; it is written again the next
            // time ShowLabel becomes true.
            if (!ShowLabel)
            {
                _labelText.Visibility = Visibility.Collapsed;
            }
            else
            {
                _labelText.Visibility = Visibility.Visible;
                // Any value other than File shows "Directory".
                _labelText.Text = SelectionType == PathType.File ? "File" : "Directory";
            }
        }

        private void UpdateClearButton()
        {
            _clearButton.Visibility = !ShowClear ? Visibility.Collapsed : Visibility.Visible;
        }

        private void Build()
        {
            _mainGrid = new Grid();

            _filePathText = new IxledorTextBox()
            {
                Margin = new Thickness(0, 0, 8, 0),
                Padding = new Thickness(1, 0, 0, 1)
            };

            _labelText = new IxledorTextBlock();

            // FindResource throws when the key is missing, so both icon resources must exist; the
            // styles below use TryFindResource and are optional.
            var clearSvg = new IxledorImage()
            {
                Source = (ImageSource)System.Windows.Application.Current.FindResource("IxledorIcon.Svg.ClearSvg")
            };

            _clearButton = new IxledorButton()
            {
                MinHeight = 0,
                MinWidth = 0,
                Content = clearSvg,
                Margin = new Thickness(0, 0, 8, 0),
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center
            };

            _clearButton.Click += ClearFileNameAction;

            var selectSvg = new IxledorImage()
            {
                Source = (ImageSource)System.Windows.Application.Current.FindResource("IxledorIcon.Svg.SelectSvg")
            };

            _selectButton = new IxledorButton()
            {
                MinHeight = 0,
                MinWidth = 0,
                Content = selectSvg,
                Margin = new Thickness(0, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center
            };

            _selectButton.Click += OpenAction;

            // The columns hold the label, the path box, the clear button and the select button.
            // The path box takes the remaining width, and the other columns size to their content.
            _mainGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Auto)
            });

            _mainGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Star)
            });

            _mainGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Auto)
            });

            _mainGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Auto)
            });

            Grid.SetColumn(_labelText, 0);
            Grid.SetColumn(_filePathText, 1);
            Grid.SetColumn(_clearButton, 2);
            Grid.SetColumn(_selectButton, 3);

            // This wrapper delegate is the one the FileName setter detaches and reattaches, so
            // both places must refer to the same method.
            _filePathText.TextChanged += FilePathTextOnTextChanged;

            var style = (Style)System.Windows.Application.Current.TryFindResource("TextBlockRightCenteredStyle");
            if (style != null)
            {
                _labelText.Style = style;
            }


            // Applied only if found; otherwise the text box keeps its default look.
            style = (Style)System.Windows.Application.Current.TryFindResource("TextBoxFileNameStyle");

            if (style != null)
            {
                _filePathText.Style = style;
            }

            _mainGrid.Children.Add(_labelText);
            _mainGrid.Children.Add(_filePathText);
            _mainGrid.Children.Add(_clearButton);
            _mainGrid.Children.Add(_selectButton);
            // Applies the initial ShowLabel and SelectionType values. The clear button needs no
            // matching call because it is created visible, which matches ShowClear's default of
            // true.
            UpdateLabel();

            Content = _mainGrid;

            // Keeps both buttons square and matched to the path box whenever its size changes.
            _filePathText.SizeChanged += FilePathTextOnSizeChanged;
        }

        private void FilePathTextOnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            // Reads Height, the requested height, not ActualHeight. If nothing sets it, it is NaN,
            // and the buttons size automatically.
            _clearButton.Height = _filePathText.Height;
            _clearButton.Width = _filePathText.Height;
            _selectButton.Height = _filePathText.Height;
            _selectButton.Width = _filePathText.Height;
        }

        /// <summary>
        /// Forwards to TxtFileNameOnTextChanged; attached in Build and briefly detached in the
        /// FileName setter.
        /// </summary>
        private void FilePathTextOnTextChanged(object sender, TextChangedEventArgs textChangedEventArgs)
        {
            TxtFileNameOnTextChanged(sender, textChangedEventArgs);
        }

        /// <summary>
        /// Lets code open the same dialog as the browse button, choosing a file or folder dialog
        /// from SelectionType.
        /// </summary>
        public void ShowFilePicker()
        {
            // OpenAction ignores its sender and event arguments, so passing null for both is
            // enough.
            OpenAction(null, null);
        }
    }
}
