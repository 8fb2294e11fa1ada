namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    /// <summary>
    /// Base of the view models that stand for a command of type TValue.
    /// </summary>
    public abstract class BaseCommandViewModel<TValue> : BaseViewModel where TValue : struct
    {
    }
}
