using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    /// <summary> The serach viewmodel for the selected items </summary>
    public interface ISearchSelectedItemDetailsViewModel
    {
        /// <summary> Gets the full name. </summary>
        /// <returns> The full name. </returns>
        string Name { get; set; }

        /// <summary> Gets or sets the include exclude state. </summary>
        /// <value> The include exclude state. </value>
        SearchValueType? IncludeExcludeState { get; set; }
    }
}
