namespace Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects
{
    public interface IEmailServerDetail
    {
            string Host { get; set; }
        int Port { get; set; }
        bool EnableSsl { get; set; }
        string DisplayName { get; set; }
        string EmailAddress { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
}
}
