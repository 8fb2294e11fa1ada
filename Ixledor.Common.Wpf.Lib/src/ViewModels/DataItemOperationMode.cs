namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    /// <summary>
    /// Whether a data screen only browses its items or saves them.
    /// </summary>
    public enum DataItemOperationMode
    {
        Browse,
        SaveExcludeValidateOnCommittedOnly
    }
}
