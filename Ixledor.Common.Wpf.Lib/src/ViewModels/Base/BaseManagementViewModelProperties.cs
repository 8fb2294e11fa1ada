/*
 * Settable confirmation texts for delete, archive, restore and link removal; static, so one value
 * is shared application-wide, null until assigned.
 */
namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    public static class BaseManagementViewModelProperties
    {
        #region Properties
        public static string CommonConfirmDeleteMessage { get; set; }
        public static string CommonConfirmArchiveMessage { get; set; }
        public static string CommonConfirmRestoreMessage { get; set; }
        public static string CommonConfirmRemoveLinkMessage { get; set; }
        #endregion
    }
}
