namespace Ixledor.Common.Interfaces.BusinessObjects
{
    public interface IOutlookAddinCredential : ICredential
    {
        string MailAccountAddress { get; set; }

        string MailProfileName { get; set; }
    }
}
