/*
 * Describes a directory user entry through a property accessor. Address, Name, PrimarySmtpAddress,
 * Type and Comments are settable. Alias, Id and the type members are read-only.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IExchangeUser : IBaseObjectPropertyAccessor
    {
        string Address { get; set; }
        OlAddressEntryUserType AddressEntryUserType { get; }
        string Alias { get; }
        string Comments { get; set; }
        OlDisplayType DisplayType { get; }
        string Id { get; }
        string Name { get; set; }
        string PrimarySmtpAddress { get; set; }
        string Type { get; set; }
    }
}
