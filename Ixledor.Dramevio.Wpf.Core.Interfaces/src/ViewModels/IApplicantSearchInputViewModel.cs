using Ixledor.Common.Lib.Enums;
using System.ComponentModel;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.ViewModels
{
    /// <summary> Common applicant search view model. </summary>
    public interface IApplicantSearchInputViewModel : IBaseSearchInputViewModel, INotifyDataErrorInfo
    {
        /// <summary>
        /// Null leaves employment out of the search.
        /// </summary>
        SearchEmploymentOption? EmploymentOption { get; set; }
    }
}
