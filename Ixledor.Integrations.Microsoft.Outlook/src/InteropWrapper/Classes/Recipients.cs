/*
 * Adds recipients to a wrapped COM collection and returns typed wrappers that share the same
 * application object.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class Recipients : BaseObjectEnumerable<Interfaces.IRecipient>, Interfaces.IRecipients
    {
        internal Recipients(object comObject, Interfaces.IApplication application) : base(comObject, application) { }

        public Interfaces.IRecipient Add(string address)
        {
            dynamic recipient = ComObject.Add(address);

            // A null result from the COM call is returned as null instead of being wrapped.
            return recipient == null ? null : new Recipient(recipient, Application);
        }

        public Interfaces.IRecipient Add(string displayName, string address)
        {
            return string.IsNullOrWhiteSpace(displayName) ? Add(address) : Add(string.Format("\"{0}\" <{1}>", displayName, address));
        }
    }
}
