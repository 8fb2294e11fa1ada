/*
 * Collection of IRecipient. Each Add returns the new recipient, with or without a display name.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IRecipients : IBaseObjectEnumerable<IRecipient>
    {
        IRecipient Add(string address);
        IRecipient Add(string displayName, string address);
    }
}
