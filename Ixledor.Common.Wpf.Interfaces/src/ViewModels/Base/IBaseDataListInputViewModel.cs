/*
 * Declares a record-list window view model with add and update commands and positioning by integer
 * record id.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels.Base
{
    public interface IBaseDataListInputViewModel : IWindowViewModel, INotifyPropertyChanged
    {
        ICommand AddCommand { get; }

        ICommand UpdateCommand { get; }

        bool SetOnRecordById(int recordId);

        void SetOnInitialRecordId();

        void SetRecordId(int masterRecordId, int? goToRecordId);
    }
}
