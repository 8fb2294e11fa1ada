namespace Ixledor.Common.Wpf.Lib.BusinessObjects
{
    /// <summary>
    /// Where an input error comes from: the data's validator, or the screen's own checks.
    /// </summary>
    public enum DataErrorSource
    {
        Data,
        Custom
    }
}
