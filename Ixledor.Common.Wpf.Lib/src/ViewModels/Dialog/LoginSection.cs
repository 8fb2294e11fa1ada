namespace Ixledor.Common.Wpf.Lib.ViewModels.Dialog
{
    /// <summary>
    /// The part of the login dialog that is shown.
    /// </summary>
    public enum LoginSection
    {
        Login,
        Configuration,
        Support
    }
}
