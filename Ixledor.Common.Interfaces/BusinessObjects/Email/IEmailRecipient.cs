namespace Ixledor.Common.Interfaces.BusinessObjects.Email
{
    public interface IEmailRecipient
    {
    }
}
