using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    /// <summary>
    /// Allows record group sharing to be managed
    /// </summary>
    public interface IRecordGroupSharedListViewModel : IBaseViewModel
    {
        /// <summary> Reload the grid. </summary>
        void Refresh();

        /// <summary> The select item in the sharing grid. </summary>
        /// <value> The selected item. </value>
        IRecordGroupSharedListItemViewModel SelectedItem { get; set; }
    }
}
