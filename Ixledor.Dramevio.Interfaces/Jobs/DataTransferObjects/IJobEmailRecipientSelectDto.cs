namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobEmailRecipientSelectDto
    {
    }
}
