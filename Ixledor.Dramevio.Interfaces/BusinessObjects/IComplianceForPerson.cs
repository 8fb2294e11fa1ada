namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IComplianceForPerson
    {
    }
}
