namespace Ixledor.Common.Interfaces.DataTransferObjects
{
    public interface IBasicDataTransferObject
    {
    }
}
