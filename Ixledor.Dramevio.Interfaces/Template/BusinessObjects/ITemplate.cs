namespace Ixledor.Dramevio.Interfaces.Template.BusinessObjects
{
    public interface ITemplate
    {
    }
}
