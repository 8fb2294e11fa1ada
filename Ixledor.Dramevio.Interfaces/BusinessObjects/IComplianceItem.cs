namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IComplianceItem
    {
    }
}
