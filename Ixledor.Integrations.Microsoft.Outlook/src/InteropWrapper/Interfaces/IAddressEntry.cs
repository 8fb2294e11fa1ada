namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    /// <summary>
    /// An address book entry; Address gives the SMTP address of server entries.
    /// </summary>
    public interface IAddressEntry : IBaseObjectPropertyAccessor
    {
        string Address { get; set; }
        string DisplayName { get; set; }

        IExchangeUser GetExchangeUser();
    }
}
