namespace Ixledor.Common.Wpf.Interfaces.ViewModels.Base
{
    /// <summary>
    /// A list that keeps track of its columns' properties.
    /// </summary>
    public interface IColumnPropertyTracking
    {
    }
}
