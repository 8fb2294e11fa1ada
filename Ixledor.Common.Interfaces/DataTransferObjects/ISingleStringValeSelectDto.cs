namespace Ixledor.Common.Interfaces.DataTransferObjects
{
    public interface ISingleStringValeSelectDto
    {
    }
}
