/*
 * Backs a single-line text dialog whose text, label, button caption and length limits all live in
 * the supplied arguments object, so edits are written straight back to it. Save is enabled only
 * while the text length fits the limits, and it simply closes the dialog with a true result.
 */
using System.Windows.Input;
using Ixledor.Common.Wpf.Interfaces.Arguments;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Dialog {
    public class TextLineSelectViewModel : WindowViewModel {
        private readonly ITextDialogArgs _args;
        private ICommand _saveCommand;

        public TextLineSelectViewModel(ITextDialogArgs args) {
            _args = args;
            Tag = _args.Tag;
        }
        
        #region Public Properties

        public string Text {
            get { return _args.Text; }
            set { _args.Text = value; OnPropertyChanged("Text"); }
        }
        public string LabelName {
            get { return _args.LabelName; }
            set { _args.LabelName = value; OnPropertyChanged("LabelName"); }
        }
        public string ButtonText { get { return _args.ButtonText; } }
        public bool RequiresSpellChecking { get { return _args.RequiresSpellChecking; } }
        public object Tag { get; }
        #endregion
        #region Commands
        public ICommand SaveCommand {
            get {
                return _saveCommand ?? (_saveCommand = new RelayCommand(SaveAction, CanSave));
            }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Null text counts as length 0. With MinimumLength 3 and MaximumLength 10, both "ab" and
        /// an 11-character text are refused; a null MaximumLength removes the upper bound.
        /// </summary>
        private bool CanSave(object obj) {
            var textLength = (Text ?? "").Length;

            return textLength >= _args.MinimumLength && (_args.MaximumLength == null || textLength <= (int)_args.MaximumLength);
        }
        private void SaveAction(object obj) {
            DialogResult = true;
        }
        #endregion
    }
}
