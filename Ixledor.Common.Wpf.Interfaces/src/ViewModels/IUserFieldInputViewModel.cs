/*
 * Declares a settable flag that marks a failed validation for a user field input.
 */
namespace Ixledor.Common.Wpf.Interfaces.ViewModels
{
    public interface IUserFieldInputViewModel
    {
        bool ValidationFailed { get; set; }
    }
}
