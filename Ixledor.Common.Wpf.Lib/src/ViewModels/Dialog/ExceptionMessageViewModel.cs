/*
 * Backs an error dialog that shows one IMessage and lets the user pick between continuing and
 * quitting, reported as a true or false DialogResult.
 */
using Ixledor.Common.Lib.Messaging;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Dialog
{
    public class ExceptionMessageViewModel : WindowViewModel
    {
        private IMessage _message;

        /// <summary>
        /// The fixed window bounds keep the dialog between 500 and 800 wide and between 200 and 600
        /// high, whatever the message length.
        /// </summary>
        public ExceptionMessageViewModel(IMessage message)
        {
            Title = "Error";
            Message = message;
            MinHeight = 200; 
            MinWidth = 500;
            MaxHeight = 600; 
            MaxWidth = 800;
        }

        public IMessage Message
        {
            get { return _message; }
            set
            {
                _message = value;
                OnPropertyChanged("Message");
            }
        }

        /// <summary>
        /// Each read of ContinueCommand or QuitCommand builds a new RelayCommand around its
        /// handler.
        /// </summary>
        public System.Windows.Input.ICommand ContinueCommand => new RelayCommand(ContinueExecute);

        private void ContinueExecute(object obj)
        {
            // Return true == continue anyways
            DialogResult = true;
        }

        public System.Windows.Input.ICommand QuitCommand => new RelayCommand(QuitExecute);

        private void QuitExecute(object obj)
        {
            // Return false == quit
            DialogResult = false;
        }
    }
}
