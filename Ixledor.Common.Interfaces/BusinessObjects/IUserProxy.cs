namespace Ixledor.Common.Interfaces.BusinessObjects
{
    public interface IUserProxy
    {
        ICommonUserObject User { get; set; }

        ICredential LoginCredentials { get; set; }
    }
}
