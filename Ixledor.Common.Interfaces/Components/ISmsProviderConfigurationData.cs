namespace Ixledor.Common.Interfaces.Components
{
    public interface ISmsProviderConfigurationData
    {
        string Password { get; set; }

        string UserName { get; set; }
    }
}
