namespace Ixledor.Dramevio.Interfaces.NamedPipes.BusinessObjects
{
    public delegate void LoginProgressMessageDelegate(string message);
}
