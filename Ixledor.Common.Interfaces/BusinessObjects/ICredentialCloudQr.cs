namespace Ixledor.Common.Interfaces.BusinessObjects
{
    public interface ICredentialCloudQr
    {
        ICredentialCloudQrDatabase Credential { get; set; }
    }
}
