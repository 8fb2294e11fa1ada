using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    /// <summary> A search assignee type option. </summary>
    public interface ISearchAssigneeTypeViewModel
    {
        /// <summary>
        /// The assignee type this option stands for.
        /// </summary>
        SearchAssigneeType AssigneeType { get; set; }
        /// <summary>
        /// Display name for the option.
        /// </summary>
        string Name { get; set; }
    }
}
