namespace Ixledor.Common.Wpf.Lib.ViewModels.Menu
{
    /// <summary>
    /// The master menu that its menu items report to.
    /// </summary>
    public interface IMasterMenuViewModel
    {
        BaseMasterMenuWindowViewModel MasterMenuWindowModel { get; }

        void OnMenuExecute(MenuViewModel model, bool keepHistory);
    }
}
