namespace Ixledor.Dramevio.Interfaces.Settings
{
    public interface IMandatoryFieldRule
    {
    }
}
