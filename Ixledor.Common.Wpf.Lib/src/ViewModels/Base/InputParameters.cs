/*
 * Process-wide static settings for input views: an error-list switch and default validation text.
 */
namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    public static class InputParameters
    {
        public static bool CanShowErrorList { get; set; }

        public static string DefaultValidationText { get; set; } = "One or more fields have failed validation, please resolve the highlighted areas.";
    }
}
