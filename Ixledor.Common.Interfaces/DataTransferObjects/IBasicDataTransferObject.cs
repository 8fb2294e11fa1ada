namespace Ixledor.Common.Interfaces.DataTransferObjects
{
    /// <summary>
    /// A data transfer object with only the common columns.
    /// </summary>
    public interface IBasicDataTransferObject : ICommonDataTransferObject
    {
    }
}
