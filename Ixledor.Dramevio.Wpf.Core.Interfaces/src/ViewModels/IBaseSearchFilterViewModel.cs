using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Dramevio.Searching.BusinessObjects;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    /// <summary> A viewmodel for the database records search list Flag filtering. </summary>
    public interface IBaseSearchFilterViewModel : IBaseViewModel
    {
        /// <summary>
        /// The flag types offered for filtering search results.
        /// </summary>
        SearchListOption FlagTypeList { get; }
    }
}
