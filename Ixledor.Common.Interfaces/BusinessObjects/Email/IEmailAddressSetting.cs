namespace Ixledor.Common.Interfaces.BusinessObjects.Email
{
    public interface IEmailAddressSetting
    {
        string DisplayName { get; set; }

        string EmailAddress { get; set; }
    }
}
