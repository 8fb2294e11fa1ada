namespace Ixledor.Common.Interfaces.BusinessObjects
{
    /// <summary>
    /// A business object with only the common fields.
    /// </summary>
    public interface IBasicBusinessObject : ICommonBusinessObject
    {
    }
}
