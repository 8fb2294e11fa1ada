using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using System.Windows.Input;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    /// <summary> The view model for control displaying Record Group details. </summary>
    public interface IBaseRecordGroupRadarDetailsViewModel : IBaseViewModel
    {
        /// <summary> Gets or sets the parameters. </summary>
        /// <value> The parameters. </value>
        IBaseSearchParameters Parameters { get; set; }

        /// <summary> Hold sub view model radar input. </summary>
        IBaseSearchInputViewModel RadarViewModel { get; set; }

        /// <summary>
        /// Reloads the DetailsView of RecordGroupRadarDetailsViewModel,
        /// setting the entire control back to its default state
        /// </summary>
        /// <param name="recordGroupRadar">
        /// The RecordGroupRadar to show in the details view
        /// </param>
        void ReloadDetailsView(IRecordGroupRadar recordGroupRadar);

        /// <summary>
        /// Governs whether change notifications are raised.
        /// </summary>
        bool EnableNotify { get; set; }

        /// <summary>
        /// Runs actions on the record shown in the details view.
        /// </summary>
        ICommand RecordActionCommand { get; }
    }
}
