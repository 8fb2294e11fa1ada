namespace Ixledor.Dramevio.Interfaces.Settings.MandatoryFields
{
    public interface IMandatoryFieldReference
    {
    }
}
