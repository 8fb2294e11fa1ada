namespace Ixledor.Common.Interfaces.Enums
{
    public enum DatabaseConnectionType
    {
        Server,
        Cloud,
        Api,
        SqlServer
    }
}
