namespace Ixledor.Common.Wpf.Interfaces.Services.Dialog
{
    /// <summary>
    /// Common base of the dialog services.
    /// </summary>
    public interface IBaseDialogService
    {
    }
}
